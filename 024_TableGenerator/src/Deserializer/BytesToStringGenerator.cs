/*
 * Decodes a byte array as UTF-8 text and hands the string to a wrapped string deserializer, so
 * byte input can reuse the string-to-table step.
 */
using System.Text;
using be.cyladex.nbtbase.interfaces;
using Newtonsoft.Json;

namespace Table.Generator.Deserializer
{
    public class BytesToStringGenerator<T> : ITableDeserializer<T, byte[]>
    {
        private readonly ITableDeserializer<T, string> _instance;

        public BytesToStringGenerator(ITableDeserializer<T, string> deserializer)
        {
            _instance = deserializer;
        }

        public T GetTable(byte[] opusTableAsBytes)
        {
            var table = Encoding.UTF8.GetString(opusTableAsBytes);
            return _instance.GetTable(table);
        }
    }
}
