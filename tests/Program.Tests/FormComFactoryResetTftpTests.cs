using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using be.cyladex.connection;
using be.cyladex.connection.Interfaces;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using Tftp.Net;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Program.Tests
{
    public class FormComFactoryResetTftpTests
    {
        private const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;

        // The factory reset's TFTP server, answering with FormComFactoryReset's own read-request
        // handler over its downloads folder, fetched by the tftp-hpa client on 127.0.0.1.
        private static string Fetch(string folder, string remoteName, string localFile)
        {
            // The handler takes its root from this private static field, so it is set before the
            // server starts; being static, it stays set for later tests in the same process.
            typeof(FormComFactoryReset).GetField("TftpServerDirectory", Static).SetValue(null, folder);
            // CreateDelegate binds the private static method directly and throws here if its
            // signature does not match TftpServerEventHandler.
            var onReadRequest = (TftpServerEventHandler)Delegate.CreateDelegate(typeof(TftpServerEventHandler),
                typeof(FormComFactoryReset).GetMethod("server_OnReadRequest", Static));

            using (var server = new TftpServer())
            {
                server.OnReadRequest += onReadRequest;
                server.Start();
                // "-m binary" stops netascii line-ending translation, and "-c" runs a single get
                // and exits.
                var tftp = Process.Start(new ProcessStartInfo("tftp", "127.0.0.1 -m binary -c get " + remoteName + " " + localFile)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                });
                // Both streams are returned together, so callers can search them for the client's
                // error text, such as "Access violation".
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

        // Extra > Central units > Factory reset, with the unit connected: its connection tester
        // refuses once (the manual-reset message), then Start Prosoft downloads the image from the
        // image server, serves it over TFTP to the unit, which writes its parts and sends its
        // progress to UDP 6666, and the dialog reaches its end. The program serves the image only
        // from an interface with a gateway, so the test runs itself again inside a network
        // namespace it makes (a veth pair and a default route), where it starts the stand-ins.
        [Fact]
        public void TheFactoryResetRunsFromTheMainWindow()
        {
            // Only the outer run lacks the variable: it hands the test to RunInNamespace, and its
            // own pass or fail is the inner runner's verdict.
            if (Environment.GetEnvironmentVariable(InNamespace) == null)
            {
                RunInNamespace(nameof(TheFactoryResetRunsFromTheMainWindow));
                return;
            }
            var images = NewFolder();
            using (new StandIn("ImageServer", "8082 " + images))
            using (var unit = new CentralUnitStandIn())
            {
                ICentraleConnectionManager connection = null;
                MainWindow.Run(main =>
                {
                    main.NewNBT(SystemType.DOMUS, "House");
                    connection = ProsoftWorkspaceContext.Current.GetCentralConnectionServices().Single();
                    connection.CentralUnit.IpAdres = "127.0.0.1";
                    connection.CentralUnit.User = "prosoft";
                    connection.CentralUnit.Password = "prosoft";
                    ProsoftWorkspaceContext.Current.Connect(connection.CentralUnit.Nr, null);
                    // WaitFor pumps messages for at most 50 s (2000 polls of 25 ms) and returns
                    // quietly on timeout, hence the assert after Run.
                    WaitFor(() => connection.ConnectionStatus == ConnectionStatus.RUNNING, 50);
                });
                Assert.Equal(ConnectionStatus.RUNNING, connection.ConnectionStatus);

                var messages = new List<string>();
                List<ListViewItem> items = null;
                MainWindow.Run(main =>
                {
                    // opened counts clicks on Factory reset, and dialog holds the last reset
                    // dialog already clicked, so each new instance is clicked once. Trace: opened
                    // 0, click (1); dialog gets Start; the refusal box is answered; with dialog
                    // set, 1 == 1 clicks again (2); the new dialog gets Start Prosoft.
                    int opened = 0;
                    Form dialog = null;
                    using (var answer = new Timer { Interval = 200 })
                    {
                        answer.Tick += (s, e) =>
                        {
                            var forms = Application.OpenForms.Cast<Form>().ToList();
                            var box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                            var reset = forms.OfType<FormComFactoryReset>().FirstOrDefault();
                            var hardware = forms.FirstOrDefault(f => f.GetType().Name == "FormHardware");
                            if (box != null)
                            {
                                messages.Add((string)box.GetType().GetField("msgbox_text", Instance).GetValue(box));
                                // Answering No closes the box; its text is kept, and the test
                                // later requires exactly one such message.
                                box.DialogResult = DialogResult.No;
                            }
                            else if (reset != null && reset != dialog)
                            {
                                // First Start (the unit's own download), then Start Prosoft.
                                dialog = reset;
                                Field<Button>(reset, opened == 1 ? "btnStart" : "btnStartProsoft").PerformClick();
                            }
                            else if (reset != null && Field<Button>(reset, "btnStart").Text == "Close" && Field<Button>(reset, "btnStart").Enabled)
                            {
                                items = Field<List<ListViewItem>>(reset, "_connectionItems");
                                Field<Button>(reset, "btnStart").PerformClick();
                            }
                            else if (reset == null && hardware != null && opened < 2 && opened == (dialog == null ? 0 : 1))
                            {
                                opened++;
                                Field<Button>(hardware, "btnFactoryReset").PerformClick();
                            }
                            else if (reset == null && hardware != null && items != null)
                                hardware.Close();
                        };
                        // The timer starts before the menu handler runs, so it is already ticking
                        // while the forms that the handler opens are shown.
                        answer.Start();
                        typeof(FormMain).GetMethod("tsmCentralUnits_Click", Instance).Invoke(main, new object[] { null, EventArgs.Empty });
                    }
                });
                MainWindow.Run(main =>
                {
                    // Disconnect returns a task; waiting up to 10 s with messages pumped lets it
                    // finish before the unit is disposed.
                    var stop = ProsoftWorkspaceContext.Current.Disconnect();
                    WaitFor(() => stop.IsCompleted, 10);
                });

                Assert.StartsWith("Unable to perform factory reset. Reset manually", Assert.Single(messages));
                Assert.NotNull(items);
                // Only items with a positive Tag are checked; each must show image 1, and its text
                // names the one that fails.
                Assert.All(items.Where(x => (int)x.Tag > 0), x => Assert.True(x.ImageIndex == 1, x.Text));
                var image = File.ReadAllBytes(Path.Combine(images, "binary/images/g3/tt-image-g3.itb"));
                // The three partitions, joined in this order, must equal the image's tail: for a
                // 1000-byte image and 800 bytes of parts, image bytes 200 to 999 are compared.
                var parts = new[] { "bootimg-partition", "rootfs", "backup" }.SelectMany(p => File.ReadAllBytes(unit.Local("/partitions/" + p))).ToArray();
                Assert.Equal(image.Skip(image.Length - parts.Length).ToArray(), parts);
            }
        }

        private const string InNamespace = "FACTORY_RESET_NETNS";
        private const BindingFlags Instance = BindingFlags.NonPublic | BindingFlags.Instance;

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Instance).GetValue(o);

        private static void WaitFor(Func<bool> condition, int seconds)
        {
            // seconds * 40 polls of 25 ms come to about the given seconds, plus the time DoEvents
            // takes.
            for (int i = 0; i < seconds * 40 && !condition(); i++)
            {
                // DoEvents lets the UI thread run timers and posted callbacks while the loop
                // waits.
                Application.DoEvents();
                Thread.Sleep(25);
            }
        }

        // Runs the test in this folder's runner inside a network namespace of its own: lo, a veth
        // pair (10.32.0.1 and .2) and a default route through it; the namespace goes afterwards.
        private static void RunInNamespace(string test)
        {
            // The process id in the name keeps namespaces of runs on the same machine apart.
            var ns = "fr" + Process.GetCurrentProcess().Id;
            try
            {
                foreach (var command in new[]
                {
                    $"netns add {ns}", $"-n {ns} link add fr0 type veth peer name fr1",
                    $"-n {ns} addr add 10.32.0.1/24 dev fr0", $"-n {ns} addr add 10.32.0.2/24 dev fr1",
                    $"-n {ns} link set lo up", $"-n {ns} link set fr0 up", $"-n {ns} link set fr1 up",
                    $"-n {ns} route add default via 10.32.0.2 dev fr0",
                })
                    Ip(command);
                // The runner loads the same test assembly from this folder, without app domains or
                // parallelism, and runs only the named test.
                var start = new ProcessStartInfo("ip", $"netns exec {ns} mono xunit.console.exe Program.Tests.dll -noappdomain -parallel none -method {typeof(FormComFactoryResetTftpTests).FullName}.{test}")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                };
                // Set to the namespace name, the variable makes the inner run do the test instead
                // of forwarding it again.
                start.EnvironmentVariables[InNamespace] = ns;
                using (var run = Process.Start(start))
                {
                    // Reading asynchronously drains the runner's output while waiting, so a full
                    // pipe cannot stall it; after 300000 ms (5 minutes) it is killed.
                    var output = run.StandardOutput.ReadToEndAsync();
                    if (!run.WaitForExit(300000)) run.Kill();
                    // The runner's summary is the verdict: Mono may abort at its exit after it, as .ci/run knows.
                    Assert.True(run.HasExited && output.Result.Contains("Total: 1, Errors: 0, Failed: 0"), output.Result);
                }
            }
            finally
            {
                // Errors are ignored here, so a failed delete, for example after setup stopped
                // early, cannot hide the test's own failure.
                Ip($"netns del {ns}", false);
            }
        }

        private static void Ip(string arguments, bool check = true)
        {
            using (var ip = Process.Start(new ProcessStartInfo("ip", arguments) { UseShellExecute = false, RedirectStandardError = true }))
            {
                // stderr is read to the end before waiting, so a process that writes a lot of
                // errors cannot block on the pipe.
                var error = ip.StandardError.ReadToEnd();
                ip.WaitForExit();
                if (check && ip.ExitCode != 0) throw new InvalidOperationException("ip " + arguments + ": " + error);
            }
        }

        [Fact]
        public void AFileOutsideTheDownloadsFolderIsRefused()
        {
            var folder = NewFolder();
            // The file sits in the downloads folder's parent, the temp folder, and is asked for
            // with a "../" path.
            var outside = Path.Combine(Path.GetDirectoryName(folder), "secret-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(outside, "not served");

            var output = Fetch(folder, "../" + Path.GetFileName(outside), Path.Combine(folder, "received.txt"));

            Assert.Contains("Access violation", output);
        }
    }
}
