/*
 * Runs central-unit maintenance scripts over SSH. A project upload first runs the pre-upgrade
 * script and waits for it to finish. It then hands each part to an upload overload chosen by the
 * part's runtime type, with one SCP client shared across all parts and the SSH client passed to
 * most overloads. An M4 upgrade runs the environment's UpdateM4 script and reads the new firmware
 * version out of the script's text output. Renaming the unit passes a shell-quoted name to the
 * environment's UpdateSsdp script.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using be.cyladex.communication.Interfaces;
using be.cyladex.communication.Interfaces.Projectparts;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Extensions;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Tar;
using Renci.SshNet;
using Renci.SshNet.Sftp;

namespace be.cyladex.communication.connection 
{
    public partial class SshCentralUnitService : IcentralUnitSshService
    {

        #region Private methods
        private async Task UpdateCentralUnitNameAsync(string centralUnitName)
        {
            SshClient sshClient = SshClientProvider();

            // The name is wrapped in single quotes and each embedded quote becomes '\'' so the
            // shell receives one literal argument. For example, Hall's becomes 'Hall'\''s'.
            string command = string.Concat(ScriptsPerEnvironmant[EnvironmentTypeProvider()]["UpdateSsdp"],
               " x-prosoftcu ", "'" + centralUnitName.Replace("'", "'\\''") + "'");

            SshCommand sshCmd = sshClient.CreateCommand(command);

            await Task.Factory.FromAsync<string>(sshCmd.BeginExecute, sshCmd.EndExecute, null).ConfigureAwait(false);

            // Any text on standard error counts as failure here, even when the exit status is
            // zero. The exit status itself is not checked.
            if (!string.IsNullOrEmpty(sshCmd.Error))
            {
                throw new Exception($"Failed to update cu name. {sshCmd.Error}");
            }
        }
        #endregion



        #region Public methods

        public async Task<Version> UpgradeM4Async( IProgress<TransmitReport> progress)
        {
            string searchstring = "Upgraded:";
            string endstring = "Complete";
            string versionstring = "m4fw-tds10300-v";
            SshClient sshClient = null;

            sshClient = SshClientProvider();

            _logStream.OnNext(new LogEntry(Origin.NbtTools, "install", nameof(SshCentralUnitService),
                          "Upgrade M4", LogLevel.Info));

            progress.Report(new TransmitReport
            {
                TransmitPart = TransmitPart.UpgradeM4
            });
            string command = ScriptsPerEnvironmant[EnvironmentTypeProvider()][
                "UpdateM4"];

            SshCommand loadHex = sshClient.CreateCommand(command);

            await Task.Factory.FromAsync<string>(loadHex.BeginExecute, loadHex.EndExecute, null)
                .TimeoutAfter(_restartTimeoutInMillis).ConfigureAwait(false);


            if (loadHex.ExitStatus > 0)
            {
                throw new Exception($"Failed to upgarde M4. {loadHex.Error}");
            }

            int positionOfSearchString = loadHex.Result.IndexOf(searchstring);
            int positionOfEndString = loadHex.Result.IndexOf(endstring);

            // Both markers must be present, with Complete starting at or after the end of
            // Upgraded:. IndexOf finds the first Complete, so one that appears earlier in the
            // output fails this check.
            if (positionOfSearchString < 0 || positionOfEndString < positionOfSearchString + searchstring.Length)
            {
                throw new Exception($"Failed to upgarde M4. Unexpected output: {loadHex.Result}");
            }

            // Only the text between the two markers is searched for the version prefix.
            string versionString = loadHex.Result.Substring(positionOfSearchString + searchstring.Length,
                positionOfEndString - positionOfSearchString - searchstring.Length);

            int positionOfVersionString = versionString.IndexOf(versionstring);

            // Five characters must follow the prefix. For example, "Upgraded:
            // m4fw-tds10300-v1.2.3.hex Complete" yields "1.2.3", which becomes Version 1.2.3.
            // Those five characters must also form a string that Version can parse.
            if (positionOfVersionString < 0 || positionOfVersionString + versionstring.Length + 5 > versionString.Length)
            {
                throw new Exception($"Failed to upgarde M4. Unexpected output: {loadHex.Result}");
            }

            string newVersion = versionString.Substring(positionOfVersionString + versionstring.Length, 5);
            return new Version(newVersion);
        }

        public async Task UploadProject(IProjectPart[] doipProjectParts,
            IDictionary<DoipProjectPartType, string> projectParts, IDictionary<DoipProjectPartType, string> configurationName,
            IProgress<IProjectPart> progress)
        {
           SshClient cl =         SshClientProvider();
         
                _logStream.OnNext(new LogEntry(Origin.NbtTools, "upload", nameof(SshCentralUnitService), "Run pre project upgrade", LogLevel.Info));

                SshCommand command =
                    cl.CreateCommand("sudo sh /cyladex/scripts/pre_project_upgrade.sh");
              // The pre-upgrade script finishes before any part is uploaded. Its exit status and
              // output are not checked.
              await  Task.Factory.FromAsync<string>(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false);

                _logStream.OnNext(new LogEntry(Origin.NbtTools, "upload", nameof(SshCentralUnitService), "Finished pre project upgrade", LogLevel.Info));


                ScpClient scpClient = ScpClientProvider();

                foreach (var part in doipProjectParts)
                {
                    // Cases are tested in order, and the first type match wins. A part of any
                    // other type throws NotImplementedException, and by then the parts earlier in
                    // the array have already been handed to their uploads.
                    switch (part)
                    {
                        case DoipProjectPart doipProjectPart:
                            UploadDoipConfigAsync(scpClient, projectParts, configurationName, doipProjectPart, progress);
                            break;
                        case OledBmpProjectPart doipProjectPart:
                            UploadDoipConfigAsync(cl, scpClient, projectParts, configurationName, doipProjectPart, progress);
                            break;
                        case OledInterfacePart doipProjectPart:
                            UploadDoipConfigAsync(cl, scpClient, projectParts, doipProjectPart, progress);
                            break;
                        case DoipIpInterfacePart doipProjectPart:
                            UploadDoipConfigAsync(cl, scpClient, projectParts, doipProjectPart, progress);
                            break;
                        case DoipProjectPartWithMetadata doipProjectPart:
                            UploadDoipConfigAsync(cl, scpClient, projectParts, doipProjectPart, progress);
                            break;
                        case DoipBinaryPart doipBinaryPart:
                            UploadDoipBinaryAsync(scpClient, projectParts, doipBinaryPart, progress);
                            break;
                        default:
                            throw new NotImplementedException($"No upload doip config definition found for {part.DoipProjectPartType}");
                    }
                }

          
        }
        #endregion

    }
}
