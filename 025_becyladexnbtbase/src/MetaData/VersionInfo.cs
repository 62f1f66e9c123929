/*
 * Holds an identifier and one version counter per file type, and compares them with another
 * instance to find the file types that are behind. CreateFromStream fills an instance from text
 * lines placed between two "TTHIF" markers. GetFileVersionTypsWithOldFileData reports Unique when
 * the identifiers conflict; otherwise it reports each type whose counter in the other instance is
 * higher. UpdateFileVersionNumbers raises each counter to the highest value among the given
 * instances, then adds one to every counter. It also assigns a new Guid when the identifier is
 * still empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using be.cyladex.nbtbase.MetaData;

namespace be.cyladex.nbtbase.MetaData
{
    public class VersionInfo
    {
        /// <summary>
        /// A sorted list, so Keys[i] and Values[i] line up by index, which UpdateFileVersionNumbers
        /// relies on. Changing a value for an existing key keeps that order.
        /// </summary>
        private readonly SortedList<FileVersionTypes, int> mFileVersions = new SortedList<FileVersionTypes, int>
        {
            {FileVersionTypes.Nbt, 0},
            {FileVersionTypes.Users, 0},
            {FileVersionTypes.Clocks, 0},
            {FileVersionTypes.Sensors, 0},
        };
        private Guid _uniqueIdentifier = Guid.Empty;

        public Guid UniqueIdentifier
        {
            get => _uniqueIdentifier;
            set
            {
                // After a non-empty Guid is stored, later assignments are ignored. When a stream
                // has several "u" lines, the first one wins.
                if (!_uniqueIdentifier.Equals(Guid.Empty)) return; // The unique identifier can only be set once
                _uniqueIdentifier = value;
            }
        }

        public VersionInfo()
        {

        }

        public override bool Equals(object obj)
        {
            if ((obj == null) || !GetType().Equals(obj.GetType()))
            {
                return false;
            }
            VersionInfo versionInfo = (VersionInfo)obj;
            if (UniqueIdentifier != versionInfo.UniqueIdentifier)
            {
                return false;
            }
            foreach (var versionNumber in mFileVersions)
            {
                // Only the keys of this instance are compared, and the indexer throws if obj lacks
                // one of them.
                if (versionNumber.Value != versionInfo.mFileVersions[versionNumber.Key])
                {
                    return false;
                }
            }
            return true;
        }

        public static VersionInfo CreateEmptyInstance()
        {
            return new VersionInfo();
        }

        public static VersionInfo CreateFromStream(Stream s)
        {
            StreamReader stringReader = new StreamReader(s);
            var info = new VersionInfo();
            // The reader has not buffered anything yet, so rewinding here makes reading start at
            // the beginning of the stream. This requires a seekable stream.
            s.Position = 0;
            var st = stringReader.ReadLine();
            if (st == null || !st.Equals("TTHIF"))
                return info;
            // The line after the opening "TTHIF" is read and discarded.
            st = stringReader.ReadLine();
            while ((st = stringReader.ReadLine()) != null)
            {
                if (st.Equals("TTHIF"))
                    break;

                // Lines are "u;<guid>" or "v;<type number>;<version>". Example: "v;1;5" sets the
                // type whose enum value is 1 to version 5. Other tags are ignored, and malformed
                // numbers or Guids let the parse exception propagate.
                string[] spl = st.Split(';');
                switch (spl[0])
                {
                    case "u":
                        info.UniqueIdentifier = new Guid(spl[1]);
                        break;
                    case "v":
                        info.SetFileVersionInfo((FileVersionTypes)(int.Parse(spl[1])), int.Parse(spl[2]));
                        break;
                }
            }

            return info;
        }

        public long GetFileVersion(FileVersionTypes versionType)
        {
            if (mFileVersions.ContainsKey(versionType))
            {
                return mFileVersions[versionType];
            }
            return 0;
        }

        public void SetFileVersionInfo(FileVersionTypes fileVersionType, int version)
        {
            if (mFileVersions.ContainsKey(fileVersionType))
            {
                mFileVersions[fileVersionType] = version;
            }
            else
            {
                mFileVersions.Add(fileVersionType, version);
            }
        }

        public IList<FileVersionTypes> GetFileVersionTypsWithOldFileData(VersionInfo info)
        {
            List<FileVersionTypes> returnInfo = new List<FileVersionTypes>();
            if (info == null)
                return returnInfo;

            // An empty identifier on info counts as a match. Only a different non-empty identifier
            // returns Unique alone.
            if (!VerifyUniqueID(info))
            {
                returnInfo.Add(FileVersionTypes.Unique);
                return returnInfo;
            }

            foreach (var versionNumber in mFileVersions)
            {
                // Example: this Users=3 and info Users=5 adds Users to the list. The indexer on
                // info throws if info lacks a key that this instance has.
                if (versionNumber.Value < info.mFileVersions[versionNumber.Key] && !returnInfo.Contains(versionNumber.Key))
                {
                    returnInfo.Add(versionNumber.Key);
                }
            }
            return returnInfo;
        }

        private bool VerifyUniqueID(VersionInfo info)
        {
            if (info.UniqueIdentifier.Equals(Guid.Empty))
            {
                return true;
            }
            return info.UniqueIdentifier.Equals(UniqueIdentifier);
        }

        public void UpdateFileVersionNumbers(List<VersionInfo> infos)
        {
            if (UniqueIdentifier.Equals(Guid.Empty))
            {
                UniqueIdentifier = Guid.NewGuid();
            }
            if (infos != null)
            {
                foreach (var info in infos)
                {
                    // Types that exist only in the other instances are not added here.
                    for (int i = 0; i < mFileVersions.Count; i++)
                    {
                        if (info.mFileVersions.ContainsKey(mFileVersions.Keys[i]))
                        {
                            // Example: this Nbt=2 with others at 4 and 3 gives 4 here, and the
                            // loop below then makes it 5.
                            mFileVersions[mFileVersions.Keys[i]] = Math.Max(info.mFileVersions[mFileVersions.Keys[i]], mFileVersions.Values[i]);
                        }
                    }
                }
            }
            for (int i = 0; i < mFileVersions.Count; i++)
            {
                mFileVersions[mFileVersions.Keys[i]] = mFileVersions.Values[i] + 1;
            }
        }
    }
}
