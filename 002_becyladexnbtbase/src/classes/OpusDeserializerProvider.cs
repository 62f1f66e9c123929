using System.IO;
using be.cyladex.nbtfile.interfaces;
using OpusTable.Generator;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.nbtbase.Classes
{
    /// <summary>
    ///  a specific implementation of the deserializerprovider to deserialize OPUS config files
    /// </summary>
    public class OpusDeserializerProvider : IDeserializerProviderT<OpusTable.OpusTable, FileInfo, FileInfo>
    {
        #region Methods
        /// <summary>
        /// Gets the tabledeserializer that is used to deserialize the table source to a TTableClass
        /// </summary>
        /// <param name="source">The source that will be provided to the serializer</param>
        /// <returns>A ITableDeserializer that is used to deserialize a TableConfig</returns>
        public ITableDeserializer<OpusTable.OpusTable, FileInfo> GetTableDeserializer(FileInfo source)
        {
            // The source file is not used. ArtifactGeneratorFactory resolves through the
            // OpusTable.Generator using, so the same OPUS deserializer factory serves every file
            // passed in.
            return ArtifactGeneratorFactory.CreateTableFileDeserializer(); 
        }
        #endregion
    }
}
