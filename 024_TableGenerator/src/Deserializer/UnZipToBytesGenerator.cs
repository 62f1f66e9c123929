/*
 * Opens a zip archive, copies the bytes of its first entry into memory and passes them to a
 * wrapped byte-array deserializer; the using block disposes the archive stream on every exit.
 */
using System.IO;
using be.cyladex.nbtbase.interfaces;
using ICSharpCode.SharpZipLib.Zip;

namespace Table.Generator.Deserializer
{
    public class UnZipToBytesGenerator<T> : ITableDeserializer<T, FileInfo>
    {
        private readonly ITableDeserializer<T, byte[]> _instance;

        public UnZipToBytesGenerator(ITableDeserializer<T, byte[]> deserializer)
        {
            _instance = deserializer;
        }

        public T GetTable(FileInfo zipLocation)
        {
            using (var si = new ZipInputStream(zipLocation.OpenRead()))
            {
                // Only the first entry is read, because the inner loop returns once that entry is
                // exhausted; an archive with no entries yields default(T).
                while (si.GetNextEntry() != null)
                {
                    using (var memory = new MemoryStream())
                    {
                        var size = 2048;
                        var data = new byte[2048];

                        while (true)
                        {
                            // Read returns 0 at the end of the current entry, so a 5000-byte entry
                            // may arrive as 2048, 2048 and 904 bytes, then 0.
                            size = si.Read(data, 0, data.Length);
                            if (size > 0)
                                memory.Write(data, 0, size);
                            else
                                return _instance.GetTable(memory.ToArray());
                        }
                    }
                }
                return default(T);
            }
        }
    }
}
