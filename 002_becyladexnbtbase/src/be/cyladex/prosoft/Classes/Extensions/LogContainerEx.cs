/*
 * Packs a LogContainer into an in-memory zip archive and returns its bytes. When a project is
 * attached, its six configuration texts go in as UTF-8 .ini entries. Then come an error list if
 * there is one, the disk and process info blobs, and every non-null log and dump file under its
 * dictionary key. AddToArchive writes each entry with its size and CRC set before the data, using
 * one shared Crc32 that it resets for each entry.
 */
using be.cyladex.prosoft.Classes;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;
using System.Text;

namespace be.cyladex.prosoft.Classes.Extensions
{
    public static class LogContainerEx
    {
        public static byte[] ToZip(this LogContainer logContainer)
        {
            using (MemoryStream zipStream = new MemoryStream())
            {
                var crc = new Crc32();
                using (ZipOutputStream zipOutputStream = new ZipOutputStream(zipStream))
                {
                    // SharpZipLib compression levels run from 0 (store only) to 9 (best), so 5 is
                    // a middle setting.
                    zipOutputStream.SetLevel(5);
                    if (logContainer.Project != null)
                    {
                        AddToArchive(crc, zipOutputStream, Encoding.UTF8.GetBytes(logContainer.Project.DoipConfigurationAsString), "local.ini");
                        AddToArchive(crc, zipOutputStream, Encoding.UTF8.GetBytes(logContainer.Project.CentralUnitConfigurationAsString), "config.ini");
                        AddToArchive(crc, zipOutputStream, Encoding.UTF8.GetBytes(logContainer.Project.SettingsConfigurationAsString), "settings.ini");
                        AddToArchive(crc, zipOutputStream, Encoding.UTF8.GetBytes(logContainer.Project.LicenseConfigurationAsString), "lics.ini");
                        AddToArchive(crc, zipOutputStream, Encoding.UTF8.GetBytes(logContainer.Project.UserTableConfiguration.ConfigAsString), "usertable.ini");
                        AddToArchive(crc, zipOutputStream, Encoding.UTF8.GetBytes(logContainer.Project.PermissionsTableConfiguration.ConfigAsString), "permissions.ini");
                    }

                    // LogFileParts and its Errors list are read without a null check, so both must
                    // be set. The disk and process info entries are added unconditionally, so
                    // their byte arrays must not be null.
                    if (logContainer.LogFileParts.Errors.Count > 0)
                    {
                        AddToArchive(crc, zipOutputStream, Encoding.UTF8.GetBytes(String.Join(Environment.NewLine, logContainer.LogFileParts.Errors)), "download_errors.txt");
                    }

                    AddToArchive(crc, zipOutputStream, logContainer.LogFileParts.DiskInfo.Item2, logContainer.LogFileParts.DiskInfo.Item1);
                    AddToArchive(crc, zipOutputStream, logContainer.LogFileParts.ProcessInfo.Item2, logContainer.LogFileParts.ProcessInfo.Item1);
                    foreach (var logFile in logContainer.LogFileParts.LogFiles)
                    {
                        if(logFile.Value != null)
                        {
                            AddToArchive(crc, zipOutputStream, logFile.Value.Bytes, logFile.Key);
                        }
                    }

                    foreach (var dumpFile in logContainer.LogFileParts.DumpFiles)
                    {
                        if(dumpFile.Value != null)
                        {
                            AddToArchive(crc, zipOutputStream, dumpFile.Value.Bytes, dumpFile.Key);
                        }
                    }
                }
                // Runs after the inner using has disposed the ZipOutputStream, which writes the
                // archive's central directory. MemoryStream.ToArray still works once the stream is
                // closed.
                return zipStream.ToArray();
            }
        }

        private static void AddToArchive(Crc32 crc, ZipOutputStream s, byte[] fileContent, String archivename)
        {
            ZipEntry entry = new ZipEntry(archivename);
            entry.DateTime = DateTime.Now;
            entry.Size = fileContent.Length;
            // Reset clears the previous entry's checksum from the shared Crc32 before this content
            // is hashed.
            crc.Reset();
            crc.Update(fileContent);
            entry.Crc = crc.Value;
            s.PutNextEntry(entry);
            s.Write(fileContent, 0, fileContent.Length);
        }
    }
}
