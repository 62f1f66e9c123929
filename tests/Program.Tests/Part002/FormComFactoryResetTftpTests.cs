using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using be.cyladex.nbtbase.forms;
using Tftp.Net;
using Xunit;

namespace Program.Tests
{
    public class FormComFactoryResetTftpTests
    {
        private const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;

        // The factory reset's TFTP server, answering with FormComFactoryReset's own read-request
        // handler over its downloads folder, fetched by the tftp-hpa client on 127.0.0.1.
        private static string Fetch(string folder, string remoteName, string localFile)
        {
            typeof(FormComFactoryReset).GetField("TftpServerDirectory", Static).SetValue(null, folder);
            var onReadRequest = (TftpServerEventHandler)Delegate.CreateDelegate(typeof(TftpServerEventHandler),
                typeof(FormComFactoryReset).GetMethod("server_OnReadRequest", Static));

            using (var server = new TftpServer())
            {
                server.OnReadRequest += onReadRequest;
                server.Start();
                var tftp = Process.Start(new ProcessStartInfo("tftp", "127.0.0.1 -m binary -c get " + remoteName + " " + localFile)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                });
                var output = tftp.StandardOutput.ReadToEnd() + tftp.StandardError.ReadToEnd();
                Assert.True(tftp.WaitForExit(30000));
                return output;
            }
        }

        private static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "tftp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void TheFactoryResetServesTheImageOverTftp()
        {
            var folder = NewFolder();
            var image = new byte[3 * 512 + 100];
            new Random(7).NextBytes(image);
            File.WriteAllBytes(Path.Combine(folder, "tt-image-g3.itb"), image);
            var received = Path.Combine(folder, "received.itb");

            Fetch(folder, "tt-image-g3.itb", received);

            Assert.Equal(image, File.ReadAllBytes(received));
        }

        [Fact]
        public void AFileOutsideTheDownloadsFolderIsRefused()
        {
            var folder = NewFolder();
            var outside = Path.Combine(Path.GetDirectoryName(folder), "secret-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(outside, "not served");

            var output = Fetch(folder, "../" + Path.GetFileName(outside), Path.Combine(folder, "received.txt"));

            Assert.Contains("Access violation", output);
        }
    }
}
