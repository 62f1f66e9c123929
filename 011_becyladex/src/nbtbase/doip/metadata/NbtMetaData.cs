using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.MetaData;

/**
 * This class handles the metadata of the installation files.
 *
 * Metadata: InstallationName - User friendly name of this installation
 *           ReceiveFileName - Filename this object was loaded from (can be null).
 *                             This file is parsed from the top-line when the file is read
 */

namespace be.cyladex.nbtbase.doip.metadata
{
    /// <summary>
    /// Holds the installation-level header of a project file: file name, installation name, cloud
    /// identifier and version info. Changes to the name and cloud identifier go both to local
    /// subscribers and to the global DoipEventBroadCast.
    /// </summary>
    public class NbtMetaData : INotifyPropertyChanged
    {
        /**
         * This is a Major Versioning System, only save the major version in here.
         */
        private const int META_DATA_VERSION = 1;

        // ReSharper disable once InconsistentNaming
        private string mReceiveFileName = null;
        /// <summary>
        /// Product version string read from the second header line. It stays null until a file is
        /// read or the value is forced by SetVersionToMicrosCompactProject.
        /// </summary>
        internal string mSaveVersion { get; private set; }

        private string _installationName = null;
        private long _cloudIdentifier = 0;
        private VersionInfo _versionInfo = new VersionInfo();

        #region Properties

        public string ReceiveFileName
        {
            get => mReceiveFileName;
            set => mReceiveFileName = value;
        }

        public long CloudIdentifier
        {
            get => _cloudIdentifier;
            set
            {
                // Returning early on an equal value keeps both change notifications from firing
                // when nothing changed.
                if (_cloudIdentifier == value) return;
                _cloudIdentifier = value;
                FirePropertyChanged(nameof(CloudIdentifier));
                DoipEventBroadCast.FirePropertyChanged(this, new PropertyChangedEventArgs(nameof(CloudIdentifier)));
            }
        }

        public string InstallationName
        {
            get => _installationName;
            set
            {
                // String equality here is by value, so assigning the same name again fires no
                // events.
                if (_installationName == value) return;
                _installationName = value;
                FirePropertyChanged(nameof(InstallationName));
                DoipEventBroadCast.FirePropertyChanged(this, new PropertyChangedEventArgs(nameof(InstallationName)));
            }
        }

        public VersionInfo VersionInfo => _versionInfo;

        #endregion

        internal long GetFileVersion(FileVersionTypes versionType)
        {
            return _versionInfo.GetFileVersion(versionType);
        }

        #region Save & Read

        /// <summary>
        /// Line order here must match ReadFromNbt exactly: name line, product version, GUID,
        /// metadata version, timestamp, TTi file version, cloud identifier, domain. The given
        /// filename replaces ReceiveFileName before it is written.
        /// </summary>
        internal void WriteToNbt(NbtStreamWriter writer, string filename)
        {
            mReceiveFileName = filename;
            // A ';' inside the file name or installation name would shift the fields when
            // ReadFromNbt splits this line.
            writer.WriteLine(mReceiveFileName + ";" + InstallationName);
            writer.WriteLine(Application.ProductVersion); // Save product version
            writer.WriteLine(_versionInfo.UniqueIdentifier); // Unique identifier
            writer.WriteLine(META_DATA_VERSION);
            writer.WriteLine(DateTime.Now);
            writer.WriteLine(_versionInfo.GetFileVersion(FileVersionTypes.TTi));
            writer.WriteLine(CloudIdentifier);  //Save CloudIdentifier in metadata
            writer.WriteLine(".cyladex.be"); // ref domain
        }

        /// <summary>
        /// Every ReadLine also increments lineCount, so callers can keep counting lines after the
        /// header. A null or empty first line leaves both the name and ReceiveFileName unchanged.
        /// </summary>
        internal void ReadFromNbt(StreamReader reader, ref int lineCount)
        {
            string line1 = reader.ReadLine(); // Filename ; User Friendly Filename
            lineCount++;
            if (!string.IsNullOrEmpty(line1))
            {
                // RemoveEmptyEntries means ";Name" yields just ["Name"], so that name is taken as
                // the file name and the installation name is left untouched.
                string[] twoString = line1.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (twoString.Length > 1)
                {
                    InstallationName = twoString[1];
                }
                mReceiveFileName = twoString[0];
            }

            mSaveVersion = reader.ReadLine(); //Product version
            lineCount++;

            // A parsable GUID on the third line marks a versioned header. Otherwise the file is
            // treated as version zero, and the unparsable line is counted.
            if (TryReadGuidFromStreamReader(reader, ref lineCount))
            {
                // Throws FormatException if the version line is not an integer. The parsed version
                // is passed on, but the field layout read after it does not depend on it.
                int metaDataVersion = int.Parse(reader.ReadLine());
                lineCount++;
                ReadMetaDataForVersion(metaDataVersion, reader, ref lineCount);
                return;
            }

            ReadMetaDataForVersionZero(reader, ref lineCount);
        }

        /// <summary>
        /// Version-zero files have two more lines after the one the GUID attempt read. Their
        /// contents are skipped.
        /// </summary>
        private void ReadMetaDataForVersionZero(StreamReader reader, ref int lineCount)
        {
            reader.ReadLine();
            lineCount++;
            reader.ReadLine();
            lineCount++;
        }

        private void ReadMetaDataForVersion(int version, StreamReader reader, ref int lineCount)
        {
            // Skips the timestamp line.
            reader.ReadLine();
            lineCount++;

            _versionInfo.SetFileVersionInfo(FileVersionTypes.TTi, int.Parse(reader.ReadLine()));
            lineCount++;

            string secondLine = reader.ReadLine();
            lineCount++;
            // One field is read as the cloud identifier. Two or more fields are read as an
            // installation name in the second field, and the cloud identifier is then left as is.
            string[] cloudIdData = secondLine.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (cloudIdData.Length == 1)
            {
                // Parsed as a long to match the CloudIdentifier type.
                CloudIdentifier = long.Parse(cloudIdData[0]);
            }
            else if (cloudIdData.Length > 1)
            {
                InstallationName = cloudIdData[1];
            }

            // Skips the domain line.
            reader.ReadLine();
            lineCount++;
        }

        private bool TryReadGuidFromStreamReader(StreamReader reader, ref int lineCount)
        {
            try
            {
                // When the GUID does not parse, the line is consumed and counted anyway. A null
                // line raises ArgumentNullException, which is not caught.
                _versionInfo.UniqueIdentifier = new Guid(reader.ReadLine());
                lineCount++;
                return true;
            }
            catch (FormatException)
            {
                lineCount++;
                return false;
            }
        }

        #endregion

        #region Access VersionInfo

        internal void SetVersionToMicrosCompactProject()
        {
            mSaveVersion = "3.0.0.0";
        }

        public IList<FileVersionTypes> GetFileVersionTypsWithOldFileData(VersionInfo info)
        {
            return _versionInfo.GetFileVersionTypsWithOldFileData(info);
        }

        public void UpdateFileVersionNumbers(List<VersionInfo> infos)
        {
            _versionInfo.UpdateFileVersionNumbers(infos);
        }

        /// <summary>
        /// A version string that fails to parse is silently ignored and leaves the stored version
        /// unchanged.
        /// </summary>
        internal void SetFileVersionInfo(FileVersionTypes fileVersionType, string version)
        {
            try
            {
                _versionInfo.SetFileVersionInfo(fileVersionType, int.Parse(version));
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Eventing

        public event PropertyChangedEventHandler PropertyChanged;

        private void FirePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        #endregion
    }
}
