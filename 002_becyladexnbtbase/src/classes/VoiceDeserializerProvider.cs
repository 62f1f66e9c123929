using System.IO;
using be.cyladex.nbtfile.interfaces;
using VoiceTable.Generator;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.nbtbase.Classes
{
    /// <summary>
    /// Gets a specific implementation for the DeserializerProvider, used to deserialize Voice config files.
    /// </summary>
    public class VoiceDeserializerProvider : IDeserializerProviderT<VoiceTable.VoiceTable, FileInfo, FileInfo>
    {
        #region Methods
        /// <summary>
        /// Gets the tabledeserializer that is used to deserialize the table source to a TTableClass
        /// </summary>
        /// <param name="source">The source that will be provided to the serializer</param>
        /// <returns>A ITableDeserializer that is used to deserialize a TableConfig</returns>
        public ITableDeserializer<VoiceTable.VoiceTable, FileInfo> GetTableDeserializer(FileInfo source)
        {
            // The source file is not used. The voice deserializer factory is chosen by the
            // VoiceTable.Generator using, whichever file is passed.
            return ArtifactGeneratorFactory.CreateTableFileDeserializer();
        }
        #endregion
    }
}
