/*
 * Uploads project parts to a central unit over SCP, and runs small SSH shell commands against it.
 * UploadDoipConfigAsync opens one SCP session and sends each part, in order, to a handler chosen
 * by the part's runtime type. Each handler builds a remote path from the projectParts directory
 * for the part's DoipProjectPartType and logs to _logStream. It reports the part to progress, then
 * uploads the bytes, with an optional lowercase MD5 sidecar file. Extra files go through
 * UploadAdditionalFiles, which streams them as one tar archive into a remote tar command and falls
 * back to one SCP upload per file. The remaining methods read or change device settings, or stop
 * and restart services, with one command each.
 */
using be.cyladex.communication.Interfaces;
using be.cyladex.communication.Interfaces.Projectparts;
using be.cyladex.nbtbase.classes;
using Renci.SshNet;
using Renci.SshNet.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Subjects;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using ICSharpCode.SharpZipLib.Tar;

namespace be.cyladex.communication.connection
{
    public partial class SshCentralUnitService : IcentralUnitSshService
    {
        public async Task UploadDoipConfigAsync(IDictionary<DoipProjectPartType, string> projectParts, IDictionary<DoipProjectPartType, string> configurationName, IProgress<IProjectPart> progress, params IProjectPart[] doipProjectParts)
        {
            // Blocking SSH.NET calls run on a pool thread. Parts are uploaded one after another,
            // and the first failure stops the rest.
            await Task.Run(() =>
            {
                // The SSH client comes from SshClientProvider and is not disposed here. Only the
                // SCP client created for this upload is disposed.
                SshClient sshClient = SshClientProvider.Invoke();
                // The SCP client is built from the SSH client's ConnectionInfo, so it opens its
                // own session to the same host with the same credentials.
                using (ScpClient scpClient = new ScpClient(sshClient.ConnectionInfo))
                {
                    // Both branches connect the SCP client. Only when the SSH client is not
                    // connected is a connect failure wrapped with a central-unit message.
                    if (!sshClient.IsConnected)
                    {
                        try
                        {
                            scpClient.Connect();
                        }
                        catch (Exception e)
                        {
                            throw new Exception("Failed to connect to central unit. ", e);
                        }
                    }
                    else
                    {
                        scpClient.Connect();
                    }

                    foreach (var part in doipProjectParts)
                    {
                        try
                        {
                            // Cases are tested top to bottom and the first match wins. The
                            // compiler rejects a case already covered by an earlier one, so a
                            // derived type must stay above its base type.
                            switch (part)
                            {
                                case OledInterfacePart oled:
                                    UploadDoipConfigAsync(sshClient, scpClient, projectParts, oled, progress);
                                    break;
                                case DoipIpInterfacePart ip:
                                    UploadDoipConfigAsync(sshClient, scpClient, projectParts, ip, progress);
                                    break;
                                case OledBmpProjectPart bmp:
                                    UploadDoipConfigAsync(sshClient, scpClient, projectParts, configurationName, bmp, progress);
                                    break;
                                case DoipBinaryPart binary:
                                    UploadDoipBinaryAsync(scpClient, projectParts, binary, progress);
                                    break;
                                case DoipProjectPartWithMetadata dppwm:
                                    UploadDoipConfigAsync(sshClient, scpClient, projectParts, dppwm, progress);
                                    break;
                                case DoipProjectPart dpp:
                                    UploadDoipConfigAsync(scpClient, projectParts, configurationName, dpp, progress);
                                    break;
                                default:
                                    throw new Exception("Unknown project part of type " + part.GetType().ToString());

                            }
                        }
                        catch (System.IO.FileNotFoundException)
                        {
                            throw;
                        }
                        catch (Exception e)
                        {
                            throw new Exception("Failed to upload project part " + part.DoipProjectPartType.ToString() + ". " + e.Message, e);
                        }
                    }

                    // Disconnect is reached only after every part succeeded; on an exception the
                    // using block disposes the upload's SCP client instead. The SSH client stays
                    // connected: the transmit goes on with it.
                    if (scpClient.IsConnected)
                    {
                        scpClient.Disconnect();
                    }
                }
            });
        }

        private void UploadDoipConfigAsync(SshClient sshClient, ScpClient scpClient, IDictionary<DoipProjectPartType, string> projectParts, OledInterfacePart doipProjectParts, IProgress<IProjectPart> progress)
        {
            try
            {
                // A part type missing from projectParts throws KeyNotFoundException. It is logged,
                // rethrown, then wrapped by the caller.
                var projectPath = projectParts[doipProjectParts.DoipProjectPartType];
                var interfaceDirectory = projectPath + "/aurus" + doipProjectParts.InterfaceHashCode;
                // Plain mkdir without -p: its output and exit status are not inspected, so a
                // directory that already exists does not stop the upload.
                sshClient.CreateCommand("mkdir " + QuoteForShell(interfaceDirectory)).Execute();

                // Example: projectPath "/p" and InterfaceHashCode "42" give directory "/p/aurus42"
                // and config "/p/aurus42/aurus42.cfg".
                var configPath = interfaceDirectory + "/aurus" + doipProjectParts.InterfaceHashCode + ".cfg";

                _logStream.OnNext(new LogEntry(Origin.Software, "upload", nameof(SshCentralUnitService), "Upload "
                    + doipProjectParts.DoipProjectPartType.ToString() + " to central unit "
                    + scpClient.ConnectionInfo.Host + " path " + configPath, LogLevel.Information));

                // Progress is reported before any bytes are sent, so it marks the start of this
                // part, not its completion.
                progress.Report(doipProjectParts);

                using (var ms = new MemoryStream(doipProjectParts.Configuration))
                {
                    scpClient.Upload(ms, configPath);
                }

                foreach (var page in doipProjectParts.Pages)
                {
                    // Each page key becomes part of the file name, e.g. key 1 gives
                    // "/p/aurus42/page1.cfg".
                    var path = interfaceDirectory + "/page" + page.Key + ".cfg";
                    _logStream.OnNext(new LogEntry(Origin.Software, "upload", nameof(SshCentralUnitService), "Upload "
                        + doipProjectParts.DoipProjectPartType.ToString() + " to central unit "
                        + scpClient.ConnectionInfo.Host + " path " + path, LogLevel.Information));
                    using (var ms = new MemoryStream(page.Value))
                    {
                        scpClient.Upload(ms, path);
                    }
                }

                foreach (var page in doipProjectParts.Strings)
                {
                    // String tables sit beside the pages in the same interface directory, e.g. key
                    // 1 gives "strings1.cfg".
                    var path = interfaceDirectory + "/strings" + page.Key + ".cfg";
                    _logStream.OnNext(new LogEntry(Origin.Software, "upload", nameof(SshCentralUnitService), "Upload "
                        + doipProjectParts.DoipProjectPartType.ToString() + " to central unit "
                        + scpClient.ConnectionInfo.Host + " path " + path, LogLevel.Information));
                    using (var ms = new MemoryStream(page.Value))
                    {
                        scpClient.Upload(ms, path);
                    }
                }
            }
            catch (Exception e)
            {
                // The failure is logged here with the part type, then rethrown so the caller
                // aborts the whole upload.
                _logStream.OnNext(new LogEntry(Origin.Software, "upload", nameof(SshCentralUnitService), "Failed to upload project part "
                    + doipProjectParts.DoipProjectPartType.ToString() + ". " + e.Message, LogLevel.Error));
                throw;
            }
        }

        private void UploadDoipConfigAsync(SshClient sshClient, ScpClient scpClient, IDictionary<DoipProjectPartType, string> projectParts, DoipIpInterfacePart doipProjectParts, IProgress<IProjectPart> progress)
        {
            try
            {
                var interfaceDirectory = projectParts[doipProjectParts.DoipProjectPartType] + "/interface" + doipProjectParts.InterfaceHashCode;
                // With -p, parent directories are created and an existing directory is not an
                // error.
                sshClient.CreateCommand("mkdir -p " + QuoteForShell(interfaceDirectory)).Execute();

                var configPath = interfaceDirectory + "/" + doipProjectParts.FileName;
                var metadataPath = interfaceDirectory + "/" + doipProjectParts.MetaDataFileName;
                _logStream.OnNext(new LogEntry(Origin.Software, "upload", nameof(SshCentralUnitService), "Upload "
                    + doipProjectParts.DoipProjectPartType.ToString() + " to central unit "
                    + scpClient.ConnectionInfo.Host + " path " + configPath, LogLevel.Information));

                progress.Report(doipProjectParts);

                using (var ms = new MemoryStream(doipProjectParts.Configuration))
                {
                    // The checksum is uploaded before the file itself. GetMd5Checksum rewinds ms,
                    // so the next Upload still sends the whole configuration.
                    if (doipProjectParts.GenerateMd5CheckSum)
                    {
                        _logStream.OnNext(new LogEntry(Origin.Software, "upload", nameof(SshCentralUnitService), "Upload "
                            + doipProjectParts.DoipProjectPartType.ToString() + " to central unit "
                            + scpClient.ConnectionInfo.Host + " path " + configPath + ".md5", LogLevel.Information));
                        scpClient.Upload(GetMd5Checksum(ms), configPath + ".md5");
                    }
                    scpClient.Upload(ms, configPath);
                }

                // Metadata and additional files are optional. A null value skips them, and an
                // empty list returns at once in UploadAdditionalFiles.
                if (doipProjectParts.Metadata != null)
                {
                    using (var ms = new MemoryStream(doipProjectParts.Metadata))
                    {
                        scpClient.Upload(ms, metadataPath);
                    }
                }
                if (doipProjectParts.AdditionalFiles != null)
                {
                    UploadAdditionalFiles(sshClient, scpClient, interfaceDirectory, doipProjectParts.AdditionalFiles, doipProjectParts.DoipProjectPartType);
                }
            }
            catch (Exception e)
            {
                _logStream.OnNext(new LogEntry(Origin.Software, "upload", nameof(SshCentralUnitService), "Failed to upload project part "
                    + doipProjectParts.DoipProjectPartType.ToString() + ". " + e.Message, LogLevel.Error));
                throw;
            }
        }

        /// <summary>
        /// Zero files returns at once, exactly one file goes by plain SCP, and two or more are
        /// first tried as one tar archive.
        /// </summary>
        private void UploadAdditionalFiles(SshClient sshClient, ScpClient scpClient, string directory, IList<Tuple<string, byte[]>> files, DoipProjectPartType projectType)
        {
            if (files.Count == 0)
            {
                return;
            }
            if (files.Count > 1)
            {
                // Any failure of the tar path is logged as a warning, with its stack trace, and
                // control falls through to the per-file loop below.
                try
                {
                    UploadFilesAsTar(sshClient, directory, files, projectType);
                    return;
                }
                catch (Exception e)
                {
                    _logStream.OnNext(new LogEntry(Origin.Software, "upload", nameof(SshCentralUnitService), "Failed to upload "
                        + files.Count + " additional files of " + projectType.ToString()
                        + " to " + directory + " in one go, falling back to uploading them one by one. " + e.Message, e.StackTrace, LogLevel.Warning));
                    //continue with old code
                }
            }
            foreach (var file in files)
            {
                using (var ms = new MemoryStream(file.Item2))
                {
                    // Each Item1 is used as a path relative to directory, e.g. "bmp1.img" becomes
                    // directory + "/bmp1.img".
                    scpClient.Upload(ms, directory + "/" + file.Item1);
                }
            }
        }

        /// <summary>
        /// The archive is built fully in memory, sent on one SSH command's standard input, and
        /// unpacked by tar on the device.
        /// </summary>
        private void UploadFilesAsTar(SshClient sshClient, string directory, IList<Tuple<string, byte[]>> files, DoipProjectPartType projectType)
        {
            byte[] tarArchive;
            using (var outputStream = new MemoryStream())
            {
                using (var tarOutputStream = new TarOutputStream(outputStream, Encoding.UTF8))
                {
                    // Without this, disposing the tar stream would also close outputStream, and
                    // the ToArray call below would fail.
                    tarOutputStream.IsStreamOwner = false;
                    foreach (var file in files)
                    {
                        // Item1 becomes the entry name, so tar recreates it relative to the -C
                        // directory.
                        var entry = TarEntry.CreateTarEntry(file.Item1);
                        entry.Size = file.Item2.Length;
                        entry.ModTime = DateTime.UtcNow;
                        // "644" parsed in base 8 is 420 decimal: owner read/write, everyone else
                        // read-only.
                        entry.TarHeader.Mode = Convert.ToInt32("644", 8);
                        tarOutputStream.PutNextEntry(entry);
                        tarOutputStream.Write(file.Item2, 0, file.Item2.Length);
                        tarOutputStream.CloseEntry();
                    }
                }
                // ToArray runs after the tar stream is disposed, because disposing it writes the
                // archive's closing blocks.
                tarArchive = outputStream.ToArray();
            }

            // "-f -" makes tar read the archive from standard input. "-C" extracts it into the
            // quoted target directory.
            using (var cmd = sshClient.CreateCommand("tar -xf - -C " + QuoteForShell(directory)))
            {
                // Execution starts before the input is written, so the remote tar is already
                // reading while data is sent.
                var asyncResult = cmd.BeginExecute();

                // Disposing the input stream ends standard input. Without it, tar would keep
                // waiting and the wait below would time out.
                using (var inputStream = cmd.CreateInputStream())
                {
                    inputStream.Write(tarArchive, 0, tarArchive.Length);
                }
                // The wait is capped at five minutes. A timeout throws, and the caller falls back
                // to per-file uploads.
                if (!asyncResult.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(5)))
                    throw new SshOperationTimeoutException("Uploading " + files.Count + " files as tar archive timed out");
                cmd.EndExecute(asyncResult);

                // A non-zero exit throws with tar's stderr text, which also triggers the caller's
                // per-file fallback.
                if (cmd.ExitStatus != 0)
                {
                    throw new Exception("tar exited with status " + cmd.ExitStatus + ". " + cmd.Error);
                }
            }
            _logStream.OnNext(new LogEntry(Origin.Software, "upload", nameof(SshCentralUnitService), "Uploaded "
                        + files.Count + " additional files of " + projectType.ToString()
                        + " to " + directory + " (" + tarArchive.Length + " bytes)", LogLevel.Information));
        }

        private void UploadDoipConfigAsync(SshClient sshClient, ScpClient scpClient, IDictionary<DoipProjectPartType, string> projectParts, DoipProjectPartWithMetadata doipProjectParts, IProgress<IProjectPart> progress)
        {
            try
            {
                string interfaceDirectory;
                // With no interface hash, files go straight into the project directory. Otherwise
                // they go into an "interface<hash>" subdirectory below it.
                if (string.IsNullOrEmpty(doipProjectParts.InterfaceHashCode))
                {
                    interfaceDirectory = projectParts[doipProjectParts.DoipProjectPartType];
                }
                else
                {
                    interfaceDirectory = projectParts[doipProjectParts.DoipProjectPartType] + "/interface" + doipProjectParts.InterfaceHashCode;
                }
                // The command's result is not checked, so an existing directory, such as the
                // project directory itself, does not stop the upload.
                sshClient.CreateCommand("mkdir " + QuoteForShell(interfaceDirectory)).Execute();

                var configPath = interfaceDirectory + "/" + doipProjectParts.FileName;
                var metadataPath = interfaceDirectory + "/" + doipProjectParts.MetaDataFileName;
                _logStream.OnNext(new LogEntry(Origin.Software, "upload", nameof(SshCentralUnitService), "Upload "
                    + doipProjectParts.DoipProjectPartType.ToString() + " to central unit "
                    + scpClient.ConnectionInfo.Host + " path " + configPath, LogLevel.Information));
                progress.Report(doipProjectParts);

                using (var ms = new MemoryStream(doipProjectParts.Configuration))
                {
                    if (doipProjectParts.GenerateMd5CheckSum)
                    {
                        _logStream.OnNext(new LogEntry(Origin.Software, "upload", nameof(SshCentralUnitService), "Upload "
                            + doipProjectParts.DoipProjectPartType.ToString() + " to central unit "
                            + scpClient.ConnectionInfo.Host + " path " + configPath + ".md5", LogLevel.Information));
                        scpClient.Upload(GetMd5Checksum(ms), configPath + ".md5");
                    }
                    scpClient.Upload(ms, configPath);
                }

                if (doipProjectParts.Metadata != null)
                {
                    using (var ms = new MemoryStream(doipProjectParts.Metadata))
                    {
                        scpClient.Upload(ms, metadataPath);
                    }
                }
                if (doipProjectParts.AdditionalFiles != null)
                {
                    UploadAdditionalFiles(sshClient, scpClient, interfaceDirectory, doipProjectParts.AdditionalFiles, doipProjectParts.DoipProjectPartType);
                }
            }
            catch (Exception e)
            {
                _logStream.OnNext(new LogEntry(Origin.Software, "upload", nameof(SshCentralUnitService), "Failed to upload project part "
                    + doipProjectParts.DoipProjectPartType.ToString() + ". " + e.Message, LogLevel.Error));
                throw;
            }
        }

        /// <summary>
        /// Returns the 32-character lowercase hex MD5 of the stream as ASCII bytes, with no
        /// newline. For example, hash bytes AB 01 become "AB-01", then "ab01".
        /// </summary>
        private MemoryStream GetMd5Checksum(Stream stream)
        {
            try
            {
                using (var md5 = MD5.Create())
                {
                    // ComputeHash reads the stream to its end. The Position reset in finally lets
                    // the caller upload the same stream afterwards.
                    var checksum = md5.ComputeHash(stream);
                    return new MemoryStream(Encoding.ASCII.GetBytes(BitConverter.ToString(checksum).Replace("-", "").ToLower()));
                }
            }
            finally
            {
                stream.Position = 0;
            }
        }

        private void UploadDoipConfigAsync(SshClient sshClient, ScpClient scpClient, IDictionary<DoipProjectPartType, string> projectParts, IDictionary<DoipProjectPartType, string> configurationName, OledBmpProjectPart doipProjectParts, IProgress<IProjectPart> progress)
        {
            try
            {
                // A part type missing from configurationName throws KeyNotFoundException, which
                // the catch below logs and rethrows.
                var path = projectParts[doipProjectParts.DoipProjectPartType] + "/" + configurationName[doipProjectParts.DoipProjectPartType];
                _logStream.OnNext(new LogEntry(Origin.Software, "upload", nameof(SshCentralUnitService), "Upload "
                    + doipProjectParts.DoipProjectPartType.ToString() + " to central unit "
                    + scpClient.ConnectionInfo.Host + " path " + path, LogLevel.Information));

                progress.Report(doipProjectParts);

                using (var ms = new MemoryStream(doipProjectParts.Configuration))
                {
                    if (doipProjectParts.GenerateMd5CheckSum)
                    {
                        _logStream.OnNext(new LogEntry(Origin.Software, "upload", nameof(SshCentralUnitService), "Upload "
                            + path + ".md5", LogLevel.Information));
                        scpClient.Upload(GetMd5Checksum(ms), path + ".md5");
                    }
                    scpClient.Upload(ms, path);
                }

                // Image keys are shifted by one in the name: key 0 becomes "bmp1.img". The images
                // go into the project directory itself, not a subdirectory.
                var images = doipProjectParts.Images.Select(x => new Tuple<string, byte[]>("bmp" + (x.Key + 1) + ".img", x.Value)).ToList();
                UploadAdditionalFiles(sshClient, scpClient, projectParts[doipProjectParts.DoipProjectPartType], images, doipProjectParts.DoipProjectPartType);

                // Library images are best effort. A failure here is only logged as a warning, and
                // the part still counts as uploaded.
                if (doipProjectParts.LibraryImages != null && doipProjectParts.LibraryImages.Count > 0)
                {
                    try
                    {
                        var imageDirectory = projectParts[doipProjectParts.DoipProjectPartType] + "/library";
                        sshClient.CreateCommand("mkdir " + QuoteForShell(imageDirectory)).Execute();
                        UploadAdditionalFiles(sshClient, scpClient, imageDirectory, doipProjectParts.LibraryImages.Select(x => new Tuple<string, byte[]>(x.Key, x.Value))
                            .ToList(), doipProjectParts.DoipProjectPartType);
                    }
                    catch (Exception e)
                    {
                        _logStream.OnNext(new LogEntry(Origin.Software, "upload", nameof(SshCentralUnitService),
                            "Failed to upload OLED icon library. " + e.Message, LogLevel.Warning));
                    }
                }
            }
            catch (Exception e)
            {
                _logStream.OnNext(new LogEntry(Origin.Software, "upload", nameof(SshCentralUnitService), "Failed to upload project part "
                    + doipProjectParts.DoipProjectPartType.ToString() + ". " + e.Message, LogLevel.Error));
                throw;
            }
        }

        private void UploadDoipBinaryAsync(ScpClient scpClient, IDictionary<DoipProjectPartType, string> projectParts, DoipBinaryPart doipProjectParts, IProgress<IProjectPart> progress)
        {
            try
            {
                // The file name comes from the part itself, not from configurationName, and no
                // directory is created first.
                var path = projectParts[doipProjectParts.DoipProjectPartType] + "/" + doipProjectParts.FileName;
                _logStream.OnNext(new LogEntry(Origin.Software, "upload", nameof(SshCentralUnitService), "Upload "
                    + doipProjectParts.DoipProjectPartType.ToString() + " to central unit "
                    + scpClient.ConnectionInfo.Host + " path " + path, LogLevel.Information));
                progress.Report(doipProjectParts);

                using (var ms = new MemoryStream(doipProjectParts.BinaryFile))
                {
                    if (doipProjectParts.GenerateMd5CheckSum)
                    {
                        _logStream.OnNext(new LogEntry(Origin.Software, "upload", nameof(SshCentralUnitService), "Upload "
                            + path + ".md5", LogLevel.Information));
                        scpClient.Upload(GetMd5Checksum(ms), path + ".md5");
                    }
                    scpClient.Upload(ms, path);
                }
            }
            catch (Exception e)
            {
                _logStream.OnNext(new LogEntry(Origin.Software, "upload", nameof(SshCentralUnitService), "Failed to upload binary part "
                    + doipProjectParts.DoipProjectPartType.ToString() + ". " + e.Message, LogLevel.Error));
                throw;
            }
        }

        private void UploadDoipConfigAsync(ScpClient scpClient, IDictionary<DoipProjectPartType, string> projectParts, IDictionary<DoipProjectPartType, string> configurationName, DoipProjectPart doipProjectParts, IProgress<IProjectPart> progress)
        {
            try
            {
                string path = null;
                // Only null selects the configured name. An empty FileName takes the other branch
                // and yields a path ending in "/".
                if (doipProjectParts.FileName == null)
                {
                    path = projectParts[doipProjectParts.DoipProjectPartType] + "/" + configurationName[doipProjectParts.DoipProjectPartType];
                }
                else
                {
                    path = projectParts[doipProjectParts.DoipProjectPartType] + "/" + doipProjectParts.FileName;
                }
                _logStream.OnNext(new LogEntry(Origin.Software, "upload", nameof(SshCentralUnitService), "Upload "
                   + doipProjectParts.DoipProjectPartType.ToString() + " to central unit "
                   + scpClient.ConnectionInfo.Host + " path " + path, LogLevel.Information));

                using (var ms = new MemoryStream(doipProjectParts.Configuration))
                {
                    progress.Report(doipProjectParts);
                    if (doipProjectParts.GenerateMd5CheckSum)
                    {
                        _logStream.OnNext(new LogEntry(Origin.Software, "upload", nameof(SshCentralUnitService), "Upload "
                            + path + ".md5", LogLevel.Information));
                        scpClient.Upload(GetMd5Checksum(ms), path + ".md5");
                    }
                    scpClient.Upload(ms, path);
                }
            }
            catch (Exception e)
            {
                _logStream.OnNext(new LogEntry(Origin.Software, "upload", nameof(SshCentralUnitService), "Failed to upload project part "
                    + doipProjectParts.DoipProjectPartType.ToString() + ". " + e.Message, LogLevel.Error));
                throw;
            }
        }

        public string GetMacAddress()
        {
            // Every output line containing "ether" is cut to characters 15–31. Removing newlines
            // joins several matches into one string with no separator.
            return SshClientProvider.Invoke().CreateCommand("ifconfig | grep ether | cut -c 15-31").Execute().Replace("\n", "");
        }

        public async Task<int> GetBuildNumberAsync()
        {
            return await Task.Run(() =>
            {
                // Newlines are removed first, so the parse below sees one line.
                var json = SshClientProvider.Invoke().CreateCommand("cat /home/app/config/updates.json").Execute().Replace("\n", "");
                // The version is the text after the first `"version": ` (exactly one space) up to
                // the next comma, parsed as hex. Example: `"version": 1a2,` gives 0x1a2 = 418. A
                // missing key throws IndexOutOfRangeException. A quoted value, or a version with
                // no following comma, throws FormatException.
                return Convert.ToInt32(json.Split(new string[] { "\"version\": " }, StringSplitOptions.None)[1].Split(',')[0], 16);
            });
        }

        public async Task SetTimeZoneAsync(string timezone)
        {
            await Task.Run(() =>
            {
                // The value is wrapped in single quotes, and each embedded quote becomes '\''
                // (close, escaped quote, reopen). Example: O'Brien is sent as 'O'\''Brien'. A null
                // value writes an empty line. The > operator overwrites the file.
                SshClientProvider.Invoke().CreateCommand("echo '" + (timezone ?? string.Empty).Replace("'", "'\\''") + "' > /etc/timezone").Execute();
            });
        }

        public async Task<string> GetTimeZoneAsync()
        {
            // Newlines are removed, so the trailing newline written by echo in SetTimeZoneAsync
            // does not come back.
            return await Task.Run(() => SshClientProvider.Invoke().CreateCommand("cat /etc/timezone").Execute().Replace("\n", ""));
        }

        public async Task StopDoipAsync()
        {
            // The command's output and exit status are ignored, so a failed stop is not reported.
            await Task.Run(() => SshClientProvider.Invoke().CreateCommand("systemctl stop doip").Execute());
        }

        public async Task RestartDoipAsync(string[] services = null)
        {
            await Task.Run(() =>
            {
                // Only a null array restarts the default service. An empty array restarts nothing.
                if (services == null)
                {
                    SshClientProvider.Invoke().CreateCommand("systemctl restart doip").Execute();
                }
                else
                {
                    foreach (var service in services)
                    {
                        // Each service is quoted the same way as in SetTimeZoneAsync and restarted
                        // one at a time, in array order.
                        SshClientProvider.Invoke().CreateCommand("systemctl restart '" + (service ?? string.Empty).Replace("'", "'\\''") + "'").Execute();
                    }
                }                
            });
        }
    }
}
