/*
 * Writes the string from a wrapped generator to a file built from Path, FileName and
 * FileExtension, using the encoding given at construction, and returns a FileInfo for that file.
 */
using System.IO;
using System.Text;
using be.cyladex.nbtbase.interfaces;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;

namespace Table.Generator.Serializer
{
    public class StringToFileGenerator<U, I> : ITableArtifactGeneratorT<FileInfo, U, I>
        where U : class
    {
        private ITableArtifactGeneratorT<string, U, I> _instance;
        private Encoding _encoding;

        public string FileName { get; private set; }
        public string Path { get; private set; }
        public string FileExtension { get; private set; }

        public StringToFileGenerator(string path, string fileName, string fileExtension, Encoding encoding, ITableArtifactGeneratorT<string, U, I> instance)
        {
            _instance = instance;
            _encoding = encoding;
            FileName = fileName;
            Path = path;
            FileExtension = fileExtension;
        }

        public FileInfo GetArtifact(U table, I inputInterface, ArtifactMode mode)
        {
            // Path "out", FileName "table" and FileExtension "json" give out\table.json, and
            // File.Create overwrites any existing file.
            var realPathToFile = $"{Path}\\{FileName}.{FileExtension}";
            using (var streamWriter = File.Create(realPathToFile))
            {
                var file = new StreamWriter(streamWriter, _encoding);
                var content = _instance.GetArtifact(table, inputInterface, mode);
                file.Write(content);
                // Flush pushes the writer's buffered text into the file stream before the using
                // block closes it; without it, the content could be lost.
                file.Flush();
            }

            return new FileInfo(realPathToFile);
        }
    }
}
