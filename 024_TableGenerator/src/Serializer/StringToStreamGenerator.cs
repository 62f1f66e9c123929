/*
 * Encodes the string from a wrapped generator into a byte array with the encoding given at
 * construction, by writing it through a StreamWriter into a memory stream.
 */
using System.IO;
using System.Text;
using be.cyladex.nbtbase.interfaces;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;

namespace Table.Generator.Serializer
{
    public class StringToStreamGenerator<U, I> : ITableArtifactGeneratorT<byte[], U, I>
        where U : class
    {
        private ITableArtifactGeneratorT<string, U, I> _instance;
        private Encoding _encoding;

        public StringToStreamGenerator(Encoding encoding, ITableArtifactGeneratorT<string, U, I> instance)
        {
            _instance = instance;
            _encoding = encoding;
        }

        public byte[] GetArtifact(U table, I inputInterface, ArtifactMode mode)
        {
            using (var stream = new MemoryStream())
            {
                var file = new StreamWriter(stream, _encoding);
                var content = _instance.GetArtifact(table, inputInterface, mode);
                file.Write(content);
                // The writer buffers text, so Flush must come before ToArray; otherwise the
                // returned array could be short or empty.
                file.Flush();

                return stream.ToArray();
            }
        }
    }
}
