/*
 * Takes the file produced by a wrapped generator and writes it as the single entry of a new zip
 * archive in Path, named after FileName. The original file is then deleted, and the archive's
 * FileInfo is returned.
 */
using System;
using System.IO;
using be.cyladex.nbtbase.interfaces;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;

namespace Table.Generator.Serializer
{
    public class FileToZipGenerator<U, I> : ITableArtifactGeneratorT<FileInfo, U, I>
        where U : class
    {
        private ITableArtifactGeneratorT<FileInfo, U, I> _instance;

        public string FileName { get; private set; }
        public string Path { get; set; }

        public FileToZipGenerator(string path, string fileName, ITableArtifactGeneratorT<FileInfo, U, I> instance)
        {
            _instance = instance;
            Path = path;
            FileName = fileName;
        }

        public FileInfo GetArtifact(U table, I inputInterface, ArtifactMode mode)
        {
            var file = _instance.GetArtifact(table, inputInterface, mode);
            // With Path "out" and FileName "table" this gives out/table.zip, and Create overwrites
            // any file already there.
            var newFili = new FileInfo($"{Path}/{FileName}.zip");
            using (var inputStream = file.OpenRead())
            using (var outputStream = newFili.Create())
            using (var zipStream = new ZipOutputStream(outputStream))
            {
                zipStream.PutNextEntry(new ZipEntry(file.Name));
                inputStream.CopyTo(zipStream);
            }

            // This runs after the using block, so the read stream on the source file is already
            // closed when it is deleted.
            File.Delete(file.FullName);

            return newFili;
        }
    }
}
