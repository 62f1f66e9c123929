/*
 * Groups files as name and byte-content pairs: two single files held as tuples and two
 * dictionaries of FileInfo entries keyed by string. All of them are set once in the constructor
 * and are read-only afterwards. Only Errors can be replaced, and it starts as an empty list.
 */
using System.Collections.Generic;

namespace be.cyladex.communication.Interfaces
{


    public class LogFilesParts
    {       
        /// <summary>
        /// Nested path-and-content pair, distinct from System.IO.FileInfo.
        /// </summary>
        public class FileInfo
        {

            public string FileNameFullPath { get; private set; }
            public byte[] Bytes { get; private set; }

            public FileInfo(string fileNameFullPath, byte[] bytes)
            {
                this.FileNameFullPath = fileNameFullPath;
                this.Bytes = bytes;
            }


        }

        public LogFilesParts(string processInfoFileNmae, byte[] processInfoFile, string diskInfoFileName, byte[] diskInfoFile, IDictionary<string, FileInfo> logFiles, IDictionary<string, FileInfo> dumpFiles)
        {
            // The tuple keeps the name in Item1 and the bytes in Item2.
            ProcessInfo = new System.Tuple<string, byte[]>(processInfoFileNmae, processInfoFile);
            DiskInfo = new System.Tuple<string, byte[]>(diskInfoFileName, diskInfoFile);
            LogFiles = logFiles;
            DumpFiles = dumpFiles;
        }

        public System.Tuple<string, byte[]> ProcessInfo { get; private set; }
        public System.Tuple<string, byte[]> DiskInfo { get; private set; }
        public IDictionary<string, FileInfo> LogFiles { get; private set; }
        public IDictionary<string, FileInfo> DumpFiles { get; private set; }


        public IList<string> Errors { get; set; } = new List<string>();
    }
}
