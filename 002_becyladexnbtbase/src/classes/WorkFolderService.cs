using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace be.cyladex.nbtbase.Classes
{
    /// <summary>
    /// Provides an implementation for the IWorkFolderService
    /// </summary>
    public class WorkFolderService : interfaces.IWorkFolderService
    {
        #region Private fields
        /// <summary>
        /// Provides the root/base workfolder path, used as a root for multiple instances of nbt
        /// </summary>
        private string _rootWorkFolderPath;
        #endregion

        #region Properties
        /// <summary>
        /// Gets the temporary working folder info object
        /// </summary>
        public DirectoryInfo WorkingFolder { get; private set; }
        /// <summary>
        /// Gets the temporary working folder path
        /// </summary>
        public string WorkFolderPath { get; private set; }
        #endregion
        #region Constructor
        /// <summary>
        /// Creates a new instance of the WorkFolderService
        /// </summary>
        /// <param name="applicationName">The application name, is used to named the root working folder</param>
        public WorkFolderService(string applicationName)
        {
            // GetTempPath ends with a separator, so the application name is appended directly. For
            // example, "...\Temp\" + "PROSOFT" gives "...\Temp\PROSOFT".
            _rootWorkFolderPath = Path.GetTempPath() + applicationName;
            InitializeWorkingFolder();
        }
        #endregion

        #region Public Methods


        /// <summary>
        /// Clears the working folder directory
        /// </summary>
        public void ClearWorkFolder()
        {
            // Deletes recursively and then recreates the folder, so WorkFolderPath and
            // WorkingFolder still name an existing folder afterwards. Delete throws if a file
            // inside is held open.
            Directory.Delete(WorkFolderPath, true);
            Directory.CreateDirectory(WorkFolderPath);
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Initializes the working folder
        /// </summary>
        private void InitializeWorkingFolder()
        {
            if(!Directory.Exists(_rootWorkFolderPath))
            {
                Directory.CreateDirectory(_rootWorkFolderPath);
            }
            // Every instance of the program claims its own numbered subfolder under the shared
            // root, so instances don't write into each other's files.
            string[] folders = Directory.GetDirectories(_rootWorkFolderPath);
            List<int> folderNumbers = new List<int>();
            for (int i = 0; i < folders.Length; i++)
            {
                if(folders[i].Contains("instance"))
                {
                    FileInfo fi = new FileInfo(folders[i]);
                    // Substring(8) drops the eight-character "instance" prefix, so "instance3"
                    // yields 3. A remainder that is not an integer makes int.Parse throw.
                    folderNumbers.Add(int.Parse(fi.Name.Substring(8)));
                }
            }
            // Picks the lowest number not yet taken, so gaps are reused. With instance1 and
            // instance3 present, this instance gets instance2.
            int number = 1;
            while (true)
            {
                if (!folderNumbers.Contains(number))
                {
                    WorkFolderPath = _rootWorkFolderPath + @"\instance" + number.ToString();
                    WorkingFolder =  Directory.CreateDirectory(WorkFolderPath);
                    return;
                }
                number++;
            }
        }
        #endregion
    }
}
