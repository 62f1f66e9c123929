/*
 * Builds chains of generators and deserializers that turn a DoipTable or a VoiceTable into text,
 * .json files, zip archives or bytes, and read them back. Each chain is built inside out: an inner
 * step yields a VoiceTable, optional coercion lambdas wrap it, TableToStringGenerator makes text,
 * and file, zip or stream steps wrap that. File and byte outputs share one BOM-less UTF-8 encoding
 * and the json extension. The two deserializers read the zip and plain file outputs back in
 * reverse order.
 */
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using System.IO;
using System.Text;
using Table.Generator.Deserializer;
using Table.Generator.Serializer;
using VoiceTable.Generator.Extensions;

namespace VoiceTable.Generator
{
    public static class ArtifactGeneratorFactory
    {
        /// <summary>
        /// UTF8Encoding(false) emits no byte order mark, so files and byte arrays start directly
        /// with the serialized table.
        /// </summary>
        private static readonly Encoding utf8WithoutBom = new UTF8Encoding(false);

        private const string VoiceFileExtension = "json";

        /// <summary>
        /// DoipTable path: CreateTableGenerater converts the project to a VoiceTable, which is
        /// serialized, written as a .json file under the given path and name, then zipped under the
        /// same path and name.
        /// </summary>
        public static ITableArtifactGeneratorT<FileInfo, DoipTable, IConfigTable<VoiceTable>> CreateTableArtifactGenerator(string opusArtifactOuputPath, string opusArtifactName, DoipTable doipTable)
        {
            ITableArtifactGeneratorT<string,DoipTable,IConfigTable<VoiceTable>> toStringArtifactGenerator = new TableToStringGenerator<VoiceTable, DoipTable, IConfigTable<VoiceTable>>(CreateTableGenerater());
            ITableArtifactGeneratorT<FileInfo, DoipTable, IConfigTable<VoiceTable>> toFileArtifactGenerator = new StringToFileGenerator<DoipTable,IConfigTable<VoiceTable>>(
                opusArtifactOuputPath,
                opusArtifactName,
                VoiceFileExtension,
                utf8WithoutBom,
                toStringArtifactGenerator);
            return new FileToZipGenerator<DoipTable, IConfigTable<VoiceTable>>(opusArtifactOuputPath,
                                                        opusArtifactName,
                                                        toFileArtifactGenerator);
        }
        /// <summary>
        /// VoiceTable path to a zip: the table is cloned and its non-visible elements filtered
        /// before serialization, but no bus address is filled in.
        /// </summary>
        public static ITableArtifactGeneratorT<FileInfo, VoiceTable, IConfigTable<VoiceTable>> CreateTableArtifactGenerator(string opusArtifactOuputPath,
                                                        string opusArtifactName)
        {
           ITableArtifactGeneratorT<string,VoiceTable,IConfigTable<VoiceTable>> toStringArtifactGenerator =
                new TableToStringGenerator<VoiceTable, VoiceTable, IConfigTable<VoiceTable>>(
                    new CoercionArtifactGenerator<VoiceTable, VoiceTable, IConfigTable<VoiceTable>>(
                        (u,x,i) => x.FilterNonVisibleElements(),
                        new CoercionArtifactGenerator<VoiceTable, VoiceTable, IConfigTable<VoiceTable>>(
                             (u, x, i) => (VoiceTable)x.Clone(),
                             new TableContainer<VoiceTable, VoiceTable, IConfigTable<VoiceTable>>())));

           ITableArtifactGeneratorT<FileInfo,VoiceTable,IConfigTable<VoiceTable>> toFileArtifactGenerator = new StringToFileGenerator<VoiceTable, IConfigTable<VoiceTable>>(
                opusArtifactOuputPath,
                opusArtifactName,
                VoiceFileExtension,
                utf8WithoutBom,
                toStringArtifactGenerator);
            return new FileToZipGenerator<VoiceTable, IConfigTable<VoiceTable>>(
                opusArtifactOuputPath,
                opusArtifactName,
                toFileArtifactGenerator);
        }

        /// <summary>
        /// Transmit path: rather than writing a file, the text from CreateStringArtifactForTransmit
        /// is encoded to a byte array with the BOM-less UTF-8 encoding.
        /// </summary>
        public static ITableArtifactGeneratorT<byte[],VoiceTable,IConfigTable<VoiceTable>> CreateTableArtifactGenerator(
                            string opusArtifactName,
                            DoipTable doipTable)
        {
           return new StringToStreamGenerator<VoiceTable,IConfigTable<VoiceTable>>(utf8WithoutBom,CreateStringArtifactForTransmit(doipTable));
        }

        /// <summary>
        /// Same clone and filter nesting as the VoiceTable zip path, with FillBusAddress between
        /// them, so the text carries the bus address from the config table given at generation
        /// time.
        /// </summary>
        private static ITableArtifactGeneratorT<string,VoiceTable, IConfigTable<VoiceTable>> CreateStringArtifactForTransmit(DoipTable doipTable)
        {
            return new TableToStringGenerator<VoiceTable, VoiceTable, IConfigTable<VoiceTable>>(
                new CoercionArtifactGenerator<VoiceTable, VoiceTable, IConfigTable<VoiceTable>>(
                            (u, x, i) => x.FilterNonVisibleElements(),
                            new CoercionArtifactGenerator<VoiceTable, VoiceTable, IConfigTable<VoiceTable>>(
                                    (u,x,i) => FillBusAddress(x, i),
                                    new CoercionArtifactGenerator<VoiceTable, VoiceTable, IConfigTable<VoiceTable>>(
                                            (u, x, i) => (VoiceTable)x.Clone(),
                                            new TableContainer<VoiceTable, VoiceTable, IConfigTable<VoiceTable>>()))));     
        }

        /// <summary>
        /// Plain file output: the table goes through TableContainer straight to text and a .json
        /// file, with no clone, filter, bus address or zip step.
        /// </summary>
        public static ITableArtifactGeneratorT<FileInfo, VoiceTable, IConfigTable<VoiceTable>> CreateTableFileGenerator(string opusArtifactOuputPath, string opusArtifactName)
        {
            return new StringToFileGenerator<VoiceTable, IConfigTable<VoiceTable>>(
                          opusArtifactOuputPath,
                          opusArtifactName,
                          VoiceFileExtension,
                          utf8WithoutBom,
                          new TableToStringGenerator<VoiceTable, VoiceTable, IConfigTable<VoiceTable>>(new TableContainer<VoiceTable, VoiceTable, IConfigTable<VoiceTable>>()));
            
        }

        /// <summary>
        /// Text-only chain that sets the bus address; no Clone coercion is nested here, so
        /// FillBusAddress writes into the table the container step yields.
        /// </summary>
        public static ITableArtifactGeneratorT<string, VoiceTable, IConfigTable<VoiceTable>> CreateTableFileGenerator()
        {
            return new TableToStringGenerator<VoiceTable, VoiceTable, IConfigTable<VoiceTable>>(
                new CoercionArtifactGenerator<VoiceTable, VoiceTable, IConfigTable<VoiceTable>>(
                                    (u, x, i) => FillBusAddress(x, i),
                                    new TableContainer<VoiceTable, VoiceTable, IConfigTable<VoiceTable>>()));
        }

        /// <summary>
        /// Overwrites BusAddress with the config table's converted address and returns the same
        /// instance, so it fits directly as a coercion lambda result.
        /// </summary>
        private static VoiceTable FillBusAddress(VoiceTable voice, IConfigTable<VoiceTable> configTable)
        {
            voice.BusAddress = configTable.BusAddress.ToBusAddress();
            return voice;
        }

        public static ITableArtifactGeneratorT<VoiceTable, DoipTable, IConfigTable<VoiceTable>> CreateTableGenerater()
        {
            return new DoipTableToVoiceTableGenerator();
        }



        /// <summary>
        /// Reverses the zip output: unzip to bytes, decode bytes to a string, parse the string into
        /// a VoiceTable.
        /// </summary>
        public static ITableDeserializer<VoiceTable,FileInfo> CreateTableArtifactDeserializer()
        {
            return new UnZipToBytesGenerator<VoiceTable>(
                        new BytesToStringGenerator<VoiceTable>(
                            new TableAsStringToOpusTable<VoiceTable>()));
        }

        /// <summary>
        /// Reads a plain file's bytes and parses them with the same string-to-table step, without
        /// the unzip and BytesToStringGenerator steps.
        /// </summary>
        public static ITableDeserializer<VoiceTable, FileInfo> CreateTableFileDeserializer()
        {
            return new FileToBytesGenerator<VoiceTable>(new TableAsStringToOpusTable<VoiceTable>());
        }

    }
}
