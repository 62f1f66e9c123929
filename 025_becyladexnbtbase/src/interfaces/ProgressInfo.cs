/*
 * Reports progress as a stage from ExecutingTask plus a free-text detail. Both values are set only
 * by the constructor and cannot change afterwards.
 */
namespace be.cyladex.nbtbase.interfaces
{
    public class ProgressInfo
    {
        /// <summary>
        /// The members take their numeric values from their order. Inserting a member in the middle
        /// shifts the values of all members after it wherever they are stored or compared as
        /// numbers.
        /// </summary>
        public enum ExecutingTask
        {
            ReadingFile,
            ExtractingZip,
            RequestingPassword,
            WritingToTempDir,
            SerializingTable,
            PackingToZip,
            WritingToFile,
            RetrievingEnvironment,
            UploadingToCentralUnit,
            UploadingToDoipPart,
            DownloadingDoipTables,
            ParsingDoipTables,
            Init,
            G3_INIT,
            Reading,
            Deserializing,
            Downloading,
            PROCESSING,
            SerializeAndPack,
            Update,
            Writing,
            WRITING_DATA,
            Uploading,
            UploadConfigFiles,
            UploadConfigFileProgress
        }

        public ExecutingTask Task { get; private set; }
        public string Info { get; private set; }

        public ProgressInfo(ExecutingTask task, string info)
        {
            Task = task;
            Info = info;
        }
    }
}
