using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;
using OpusTable.Generator;
using System;
using System.IO;

namespace be.cyladex.nbtbase.Classes
{
    /// <summary>
    /// A specific implementation for the ArtifactGeneratorProvider, used to generate OPUS artifacts with the OPUS table generator
    /// </summary>
    public class OpusArtifactGeneratorProvider:IArtifactGeneratorProviderT<OpusTable.OpusTable, IConfigTable<OpusTable.OpusTable>>
    {

        #region Properties
        /// <summary>
        /// Gets the object that is managing the working folder
        /// </summary>
        private WorkFolderService WorkFolderService { get; set; }

        /// <summary>
        /// Gets a reference to the doip table manager
        /// </summary>
        private IDoipTableManager DoipTableManager { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Creates a new instance of the OpusArtifactGeneratorProvider class
        /// </summary>
        /// <param name="workFolderService">A reference to the workfolder service</param>
        /// <param name="doipTableManager">A reference to the doip table manager</param>
        public OpusArtifactGeneratorProvider(WorkFolderService workFolderService, IDoipTableManager doipTableManager)
        {
            // Neither argument is checked here. A null reference only fails later, when a
            // generator is requested.
            WorkFolderService = workFolderService;
            DoipTableManager = doipTableManager;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Gets the ITableArtifactGenerator that is used to generate artifacts
        /// </summary>
        /// <param name="configTable">The config table the artifacts are generated for</param>
        /// <returns>An ITableArtifactGenerator</returns>
        public ITableArtifactGeneratorT<FileInfo, OpusTable.OpusTable, IConfigTable<OpusTable.OpusTable>> GetArtifactGenerator(IConfigTable<OpusTable.OpusTable> configTable, Action<LogEntry> writeLog)
        {
            // The target folder is WorkFolderPath + "/OPUS/" + ConfigurationFolderName. For
            // example, "%TEMP%\PROSOFT\instance1" with folder name "Kitchen" gives
            // "%TEMP%\PROSOFT\instance1/OPUS/Kitchen". It is created before the generator is built
            // so the generator can write into it.
            string interbusRootPath = WorkFolderService.WorkFolderPath + "/OPUS/" + configTable.ConfigurationFolderName;
            if (!Directory.Exists(interbusRootPath))
            {
                Directory.CreateDirectory(interbusRootPath);
            }
            // DoipTable is read from the manager each time this method runs, not when the provider
            // is constructed. Only this generator receives the DOIP table and the log callback.
            return ArtifactGeneratorFactory.CreateTableArtifactGenerator(configTable.ConfigurationName, DoipTableManager.DoipTable, interbusRootPath, writeLog);
        }

        /// <summary>
        /// Gets the ITableArtifactGenerator that is used to generate artifacts
        /// </summary>
        /// <param name="configTable">The config table the artifacts are generated for</param>
        /// <returns>An ITableArtifactGenerator</returns>
        public ITableArtifactGeneratorT<FileInfo, OpusTable.OpusTable, IConfigTable<OpusTable.OpusTable>> GetFileGenerator(IConfigTable<OpusTable.OpusTable> configTable)
        {
            string interbusRootPath = WorkFolderService.WorkFolderPath + "/OPUS/" + configTable.ConfigurationFolderName;
            if (!Directory.Exists(interbusRootPath))
            {
                Directory.CreateDirectory(interbusRootPath);
            }
            // The file generator uses the same folder as the artifact generator. It receives only
            // the configuration name and the path, with no DOIP table and no log callback.
            return ArtifactGeneratorFactory.CreateTableFileGenerator(configTable.ConfigurationName, interbusRootPath);
        }
        #endregion
    }
}
