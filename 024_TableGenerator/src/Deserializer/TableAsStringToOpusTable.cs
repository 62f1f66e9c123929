/*
 * Turns a JSON string into a T with Newtonsoft.Json's default settings, as a string deserializer
 * other steps can wrap.
 */
using be.cyladex.nbtbase.interfaces;
using Newtonsoft.Json;

namespace Table.Generator.Deserializer
{
    public class TableAsStringToOpusTable<T> : ITableDeserializer<T, string>
    {
        public T GetTable(string opusTableAsString)
        {
            return JsonConvert.DeserializeObject<T>(opusTableAsString);
        }
    }
}
