/*
 * Assembles the reader and writer pipelines for NBT project files by nesting wrapper objects, each
 * handed the next, so callers get back a single INbtWriter or INbtReader. Both writer factories
 * end in an NbtZipWriter that feeds an NbtFileWriter for the given file name. The second overload
 * puts an NbtDoipTableSerializerWriter in front, so the writer accepts a DoipTable instead of a
 * SerializedResult. The reader is nested, from the outside in, as lock, file reader, retry policy
 * and zip reader. The zip reader is given a function that picks one of two table deserializers
 * from a byte value.
 */
using System;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.NbtSerializers.Exceptions;
using be.cyladex.NbtSerializers.NbtReader;
using be.cyladex.NbtSerializers.NbtWriter;
using OpusTable;
using VoiceTable;

namespace be.cyladex.NbtSerializers
{
    public static class NbtFileParserBuilder
    {
        /// <summary>
        /// Builds an NBT zip writer that writes to the given file
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="applicationVersion"></param>
        /// <param name="passwordSupplier"></param>
        /// <returns></returns>
        public static INbtWriter<SerializedResult,Tuple<SerializedResult, System.IO.FileInfo>> CreateNbtWriter(
            string fileName,
            string applicationVersion,
            Func<Tuple<bool, byte[]>> passwordSupplier)
        {
            // Every call builds a new chain, and nothing is cached between calls. The password
            // supplier and application version go only to the zip layer, and the file name goes
            // only to the innermost file writer.
            return new NbtZipWriter<Tuple<SerializedResult, System.IO.FileInfo>>(applicationVersion, passwordSupplier,
                new NbtFileWriter(fileName));
        }
        
        /// <summary>
        /// Builds an NBT Writer V2 for P2,P3, ...
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="applicationVersion"></param>
        /// <param name="passwordSupplier"></param>
        /// <param name="getResourceString">string must contain fullyQualifiedNamespace</param>
        /// <returns></returns>
        public static INbtWriter<DoipTable,Tuple<SerializedResult, System.IO.FileInfo>> CreateNbtWriter(byte centalUnitNumber,
            string fileName,
            string applicationVersion,
            Func<Tuple<bool, byte[]>> passwordSupplier,Func<string,string,string> getResourceString, ITdsInterfaceService interfaceService, IIconConfigurationsRepository iconConfigurationsRepository, ITranslationResourceService translation, string versionNumber)
        {
            // The application version is passed both to the outer table serializer and to the zip
            // writer inside it. The central unit number, resource-string lookup, services and
            // version number reach only the outer serializer, which is always created in
            // ArtifactMode.Normal here.
            return new NbtDoipTableSerializerWriter<Tuple<SerializedResult,System.IO.FileInfo>>(centalUnitNumber, applicationVersion, getResourceString, interfaceService, 
                new NbtZipWriter<Tuple<SerializedResult, System.IO.FileInfo>>(applicationVersion, passwordSupplier, new NbtFileWriter(fileName)), ArtifactMode.Normal, iconConfigurationsRepository, translation, versionNumber);
        }

        /// <summary>
        /// A reader with NBTZipReader and NBT file reader.
        /// </summary>
        ///
        public static INbtReader<System.IO.FileInfo, DoipTable> CreateNbtReader(ITdsInterfaceService tdsInterface,
            ICurveTypeService curveService, IHeatingSystemTypeService heatSystemService,
            ICoolingSystemTypeService coolSystemService, IVentingSystemTypeService ventingSystemService, IDryingSystemTypeService dryingSystemTypeService, IDeserializerProviderT<OpusTable.OpusTable, System.IO.FileInfo, System.IO.FileInfo> opusDeserializerProvider, IDeserializerProviderT<VoiceTable.VoiceTable, System.IO.FileInfo, System.IO.FileInfo> voiceDeserializerProvider, string rootPath)
        {
           

            // Nesting from the outside in: NbtLockRead, given 60, then NbtFileReader, then
            // NbtRetryReadPolicy, given 3 and typed on WrongPasswordException, then NbtZipReader
            // with the project file selector. The services are captured only by the selector
            // function built below.
            return new NbtLockRead<WrongPasswordException, System.IO.FileInfo, DoipTable>(60, new NbtFileReader<DoipTable>(new NbtRetryReadPolicy<WrongPasswordException, byte[], DoipTable>(3,
                new NbtZipReader<DoipTable>(ProjectFileTypeSupplier.GetProjectFileSelector(), GetDeserializeAfterZipContinuation(tdsInterface, curveService, heatSystemService, coolSystemService, ventingSystemService, dryingSystemTypeService, opusDeserializerProvider, voiceDeserializerProvider, rootPath)))));
        }

        /// <summary>
        /// Returns a selector rather than a reader, so the choice of deserializer depends on a byte
        /// value. The value 5 gives an NbtG3DoipTableDeserializeReader built from the TDS, curve
        /// and system-type services. Any other value gives an NbtG2DoipTableDeserializeReader,
        /// which also gets a directory creator for rootPath and the opus and voice providers. Each
        /// call of the selector creates a new reader.
        /// </summary>
        private static Func<byte, INbtReader<SerializedResult, DoipTable>>
            GetDeserializeAfterZipContinuation(ITdsInterfaceService tdsInterface,
                ICurveTypeService curveService, IHeatingSystemTypeService heatSystemService,
                ICoolingSystemTypeService coolSystemService, IVentingSystemTypeService ventingSystemService, IDryingSystemTypeService dryingSystemTypeService, IDeserializerProviderT<OpusTable.OpusTable, System.IO.FileInfo, System.IO.FileInfo> opusDeserializerProvider, IDeserializerProviderT<VoiceTable.VoiceTable, System.IO.FileInfo, System.IO.FileInfo> voiceDeserializerProvider, string rootPath) =>
            
            x => x == 5
                ? new NbtG3DoipTableDeserializeReader(tdsInterface, curveService, heatSystemService, coolSystemService, ventingSystemService, dryingSystemTypeService)
                : new NbtG2DoipTableDeserializeReader<SerializedResult>(heatSystemService, coolSystemService, ventingSystemService, dryingSystemTypeService, new NbtDirectoryCreator(rootPath), opusDeserializerProvider, voiceDeserializerProvider, tdsInterface);
    }
}
