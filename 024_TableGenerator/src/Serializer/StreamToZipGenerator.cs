/*
 * Zips the bytes from a wrapped generator in memory, as one entry named FileName, and returns the
 * whole archive as a byte array without writing to disk.
 */
using System.IO;
using be.cyladex.nbtbase.interfaces;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;

namespace Table.Generator.Serializer
{
    public class StreamToZipGenerator<U, I> : ITableArtifactGeneratorT<byte[], U, I>
        where U : class
    {
        private ITableArtifactGeneratorT<byte[], U, I> _instance;

        public string FileName { get; private set; }
        public string Path { get; set; }

        public StreamToZipGenerator(string fileName, ITableArtifactGeneratorT<byte[], U, I> instance)
        {
            _instance = instance;
            FileName = fileName;
        }

        public byte[] GetArtifact(U table, I inputInterface, ArtifactMode mode)
        {
            var content = _instance.GetArtifact(table, inputInterface, mode);

            using (var memory = new MemoryStream())
            {
                using (var zipStream = new ZipOutputStream(memory))
                {
                    // IsUnicodeText sets the flag that marks the entry name as UTF-8 in the
                    // archive headers.
                    zipStream.PutNextEntry(new ZipEntry(FileName) { IsUnicodeText = true });
                    foreach (var content_byte_val in content) zipStream.WriteByte(content_byte_val);
                }

                // ToArray is called after the zip stream is disposed, which writes the archive's
                // central directory. MemoryStream.ToArray still works once the stream is closed.
                return memory.ToArray();
            }
        }
    }
}
