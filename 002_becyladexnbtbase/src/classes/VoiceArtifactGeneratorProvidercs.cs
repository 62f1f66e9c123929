using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;
using System;
using System.IO;
using VoiceTable.Generator;

namespace be.cyladex.nbtbase.Classes
{
    /// <summary>
    /// Supplies voice-table generators that write under
    /// WorkFolderPath/VOICE/&lt;ConfigurationFolderName&gt;. ArtifactGeneratorFactory here comes
    /// from VoiceTable.Generator, not the OPUS one.
    /// </summary>
    public class VoiceArtifactGeneratorProvidercs:IArtifactGeneratorProviderT<VoiceTable.VoiceTable, IConfigTable<VoiceTable.VoiceTable>>
    {
        #region Properties
        /// <summary>
        /// Gets the object that is managing the working folder
        /// </summary>
        private WorkFolderService WorkFolderService { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// The service is not checked for null. A null service fails only when a generator is
        /// requested.
        /// </summary>
        public VoiceArtifactGeneratorProvidercs(WorkFolderService workFolderService)
        {
            WorkFolderService = workFolderService;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Gets the ITableArtifactGenerator that is used to generate artifacts
        /// </summary>
        /// <param name="configTable">The config table the artifacts are generated for</param>
        /// <returns>An ITableArtifactGenerator</returns>
        public ITableArtifactGeneratorT<FileInfo, VoiceTable.VoiceTable, IConfigTable<VoiceTable.VoiceTable>> GetArtifactGenerator(IConfigTable<VoiceTable.VoiceTable> configTable, Action<LogEntry> writeLog)
        {
            // For example, "%TEMP%\PROSOFT\instance2" with folder name "Hall" gives
            // "%TEMP%\PROSOFT\instance2/VOICE/Hall".
            string interbusRootPath = WorkFolderService.WorkFolderPath + "/VOICE/" + configTable.ConfigurationFolderName;
            if (!Directory.Exists(interbusRootPath))
            {
                Directory.CreateDirectory(interbusRootPath);
            }
            // This factory takes the path first and the name second, the opposite order of the
            // OPUS call. writeLog is not passed on, so this generator gets no log callback.
            return ArtifactGeneratorFactory.CreateTableArtifactGenerator(interbusRootPath, configTable.ConfigurationName);
        }

        /// <summary>
        /// Gets the ITableFileGenerator that is used to generate a file from a artifact 
        /// </summary>
        /// <param name="configTable">The config table the artifacts are generated for</param>
        /// <returns>An ITableFileGenerator</returns>
        public ITableArtifactGeneratorT<FileInfo, VoiceTable.VoiceTable, IConfigTable<VoiceTable.VoiceTable>> GetFileGenerator(IConfigTable<VoiceTable.VoiceTable> configTable)
        {
            string interbusRootPath = WorkFolderService.WorkFolderPath + "/VOICE/" + configTable.ConfigurationFolderName;
            if (!Directory.Exists(interbusRootPath))
            {
                Directory.CreateDirectory(interbusRootPath);
            }
            // This uses the same folder and argument order as GetArtifactGenerator, so both
            // generators work in one place.
            return ArtifactGeneratorFactory.CreateTableFileGenerator(interbusRootPath, configTable.ConfigurationName);
        }
        #endregion
    }

}
