/*
 * Appends formatted log entries to a text file in a fixed folder. Each file name gets a " (n)"
 * suffix when a .txt or .zip of that name already exists. Rotating or disposing zips the current
 * file into a .zip of the same base name and deletes the text file. Every public operation takes
 * the same lock, so writes, renames and compression do not interleave. I/O failures while writing,
 * compressing or renaming are caught and dropped.
 */
using System;
using System.IO;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using ICSharpCode.SharpZipLib.Zip;

namespace be.cyladex.nbtbase.LogWriters
{
    public class FileLogWriter : ILogWriter, IDisposable
    {
        private readonly object _lock = new object();
        private readonly string _logPath;

        private string FullFileName { get; set; }
        private string FileName { get; set; }

        public FileLogWriter(string logPath, string fileName)
        {
            _logPath = logPath;
            SetFileName(fileName);
        }

        public void Dispose()
        {
            lock (_lock) Compress();
        }

        public void Rotate(string fileName)
        {
            lock (_lock)
            {
                Compress();
                SetFileName(fileName);
            }
        }

        private void Compress()
        {
            try
            {
                // The text file is only created by the first append, so a writer with no entries
                // has nothing to compress. The entry inside the zip is the bare file name, without
                // the folder. The original is deleted only after the using blocks have closed all
                // three streams, and any failure before that leaves the .txt in place.
                if (!File.Exists(FullFileName)) return;
                using (var sourceStream = new FileStream(FullFileName, FileMode.Open))
                using (var zipFile = File.Create(Path.ChangeExtension(FullFileName, ".zip")))
                using (var zipStream = new ZipOutputStream(zipFile))
                {
                    zipStream.PutNextEntry(new ZipEntry(FileName));
                    sourceStream.CopyTo(zipStream);
                }
                File.Delete(FullFileName);
            }
            catch (Exception)
            {
            }
        }

        public void WriteLog(LogEntry log, ILogFormatterAsString logFromatter)
        {
            lock (_lock)
            {
                try
                {
                    File.AppendAllText(FullFileName, logFromatter.FormatLogEntry(log));
                }
                catch (Exception)
                {
                    //let go 
                }
            }
        }

        public void Rename(string fileName)
        {
            lock (_lock)
            {
                // Skips renaming when the current file already has this base name, either plain or
                // numbered. Without this, SetFileName would see the existing file and choose a new
                // " (n)" name for the same log. Example: FileName "log (3).txt" with Rename("log")
                // returns here.
                if (FileName == fileName + ".txt" || FileName.StartsWith(fileName + " (") && FileName.EndsWith(").txt"))
                {
                    return;
                }
                var oldFileName = FileName;
                var oldFullFileName = FullFileName;
                try
                {
                    // The new name is computed before the move, and the move runs only if
                    // something has been written. If the move fails, the old names are restored so
                    // later writes keep going to the file that still exists.
                    SetFileName(fileName);
                    if (File.Exists(oldFullFileName))
                        File.Move(oldFullFileName, FullFileName);
                }
                catch (Exception)
                {
                    FileName = oldFileName;
                    FullFileName = oldFullFileName;
                }
            }
        }

        private void SetFileName(string fileName)
        {
            var updatedFileName = fileName;
            var count = 2;
            // Checking .zip as well as .txt keeps a new log from reusing the base name of one that
            // Compress already zipped. Example: if "log.txt" exists, the loop tries "log (2)",
            // then "log (3)", until neither extension exists.
            while (File.Exists(Path.Combine(_logPath, updatedFileName + ".txt")) ||
                   File.Exists(Path.Combine(_logPath, updatedFileName + ".zip")))
            {
                updatedFileName = String.Format("{0} ({1})", fileName, count);
                count++;
            }
            FileName = updatedFileName + ".txt";
            FullFileName = Path.Combine(_logPath, FileName);
        }
    }
}
