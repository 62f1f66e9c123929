/*
 * Reads the whole file as text in one call and passes that text to a wrapped string deserializer,
 * which builds the table.
 */
using System.IO;
using be.cyladex.nbtbase.interfaces;
using Newtonsoft.Json;

namespace Table.Generator.Deserializer
{
    public class FileToBytesGenerator<T> : ITableDeserializer<T, FileInfo>
    {
        private readonly ITableDeserializer<T, string> _instance;

        public FileToBytesGenerator(ITableDeserializer<T, string> deserializer)
        {
            _instance = deserializer;
        }

        public T GetTable(FileInfo fileLocation)
        {
            return _instance.GetTable(File.ReadAllText(fileLocation.FullName));
        }
    }
}
