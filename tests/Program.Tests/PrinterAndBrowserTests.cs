using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using be.cyladex.connection;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    // The printer and the browser are hosts: CUPS with its PDF printer as the default printer
    // (cups-pdf writes each job to ~/PDF; .ci/run starts it), and xdg-open handing addresses to
    // $BROWSER, here the stand-in opener stubs/Browser/browser, which appends each to $BROWSER_LOG.
    public class PrinterAndBrowserTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        // File > Print, OK in the selection and in the print dialog: the job reaches the PDF
        // printer with the project's room and output module. (The engine reads a Domus or Palas
        // unit's system name, and each unit's page, from the entry assembly's resources, here the
        // test runner's: so a Nanos project, with the central-unit list unticked.)
        [Fact]
        public void FilePrintWritesTheProjectsRoomsAndOutputsToThePrinter()
        {
            var folder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // cups-pdf names the file after the job's title, so a later job may write over an earlier one.
            var started = DateTime.Now.AddSeconds(-1);
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.NANOS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                // Added as the room editor's OK adds a new room.
                var room = manager.CreateRoom();
                room.Name = "Pantry";
                manager.AddRoom(room);
                var module = manager.CreateOutputInterface(203, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                module.Name = "Porchlights";
                manager.AddOutputInterface(module);

                var printClicked = false;
                var answer = new System.Windows.Forms.Timer { Interval = 300 };
                answer.Tick += (s, e) =>
                {
                    var open = Application.OpenForms.Cast<Form>().Where(f => f != main).ToList();
                    var print = open.OfType<FormPrint>().FirstOrDefault();
                    var dialog = open.FirstOrDefault(f => !(f is FormPrint));
                    // A dialog without an OK (the printing status while the pages go out) is left to close itself.
                    if (dialog != null)
                        dialog.AcceptButton?.PerformClick();
                    else if (print != null && !printClicked)
                    {
                        printClicked = true;
                        ((CheckedListBox)typeof(FormPrint).GetField("clbLists", Private).GetValue(print)).SetItemChecked(0, false);
                        // Clicked after this tick ends: a timer does not tick again while its handler runs.
                        print.BeginInvoke((Action)((Button)typeof(FormPrint).GetField("btnOK", Private).GetValue(print)).PerformClick);
                    }
                };
                answer.Start();
                typeof(FormMain).GetMethod("printToolStripMenuItem_Click", Private).Invoke(main, new object[] { null, null });
                answer.Dispose();
            });

            string pdf = null;
            for (int i = 0; i < 120 && pdf == null; i++)
            {
                Thread.Sleep(250);
                pdf = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) > started) : null;
            }
            Assert.True(pdf != null, "no PDF in " + folder + " (is cupsd running with the PDF printer as default? see .ci/run)");
            var text = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd();
            Assert.Contains("Pantry", text);
            Assert.Contains("Porchlights", text);
        }

        // File > Print, "input interface": the list offers the project's input modules by name, and
        // the ticked one's page goes to the PDF printer.
        [Fact]
        public void FilePrintOfAnInputModuleListsItAndPrintsIt()
        {
            var folder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            var started = DateTime.Now.AddSeconds(-1);
            string offered = null;
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.NANOS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var module = manager.CreateInputInterface(207, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                module.Name = "Hallswitch";
                manager.AddInputInterface(module);

                var printClicked = false;
                var answer = new System.Windows.Forms.Timer { Interval = 300 };
                answer.Tick += (s, e) =>
                {
                    var open = Application.OpenForms.Cast<Form>().Where(f => f != main).ToList();
                    var print = open.OfType<FormPrint>().FirstOrDefault();
                    // Other dialogs are answered once the print is clicked (the printing status, the print dialog).
                    var dialog = printClicked ? open.LastOrDefault(f => !(f is FormPrint)) : null;
                    if (dialog != null)
                        dialog.AcceptButton?.PerformClick();
                    else if (print != null && !printClicked)
                    {
                        printClicked = true;
                        ((RadioButton)typeof(FormPrint).GetField("rdbPrintIInterface", Private).GetValue(print)).Checked = true;
                        var lists = (CheckedListBox)typeof(FormPrint).GetField("clbLists", Private).GetValue(print);
                        offered = string.Join("|", lists.Items.Cast<object>());
                        for (int i = 0; i < lists.Items.Count; i++)
                            lists.SetItemChecked(i, true);
                        print.BeginInvoke((Action)((Button)typeof(FormPrint).GetField("btnOK", Private).GetValue(print)).PerformClick);
                    }
                };
                answer.Start();
                typeof(FormMain).GetMethod("printToolStripMenuItem_Click", Private).Invoke(main, new object[] { null, null });
                answer.Dispose();
            });

            Assert.Equal("Hallswitch", offered);
            string pdf = null;
            for (int i = 0; i < 120 && pdf == null; i++)
            {
                Thread.Sleep(250);
                pdf = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) > started) : null;
            }
            Assert.True(pdf != null, "no PDF in " + folder + " (is cupsd running with the PDF printer as default? see .ci/run)");
            var text = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd();
            Assert.Contains("I - INTERFACES", text);
        }

        // Help > Technical handbook hands its address to the browser, and the main window stays.
        [Fact]
        public void HelpTechnicalHandbookHandsItsAddressToTheBrowser()
        {
            var log = Path.Combine(Path.GetTempPath(), "browser-" + Guid.NewGuid().ToString("N") + ".txt");
            var tests = Path.GetDirectoryName(typeof(PrinterAndBrowserTests).Assembly.Location);
            Environment.SetEnvironmentVariable("BROWSER", Path.GetFullPath(Path.Combine(tests, "../../../../../stubs/Browser/browser")));
            Environment.SetEnvironmentVariable("BROWSER_LOG", log);
            MainWindow.Run(main =>
            {
                typeof(FormMain).GetMethod("technicalHandbookToolStripMenuItem_Click", Private).Invoke(main, new object[] { null, null });
                Assert.True(main.Visible);
            });
            for (int i = 0; i < 120 && !File.Exists(log); i++)
                Thread.Sleep(250);
            Assert.True(File.Exists(log), "the opener wrote no " + log + " (is xdg-utils installed?)");
            Assert.Equal("https://professional.example/", File.ReadAllText(log).Trim());
        }

        // Help > Release notes lists the release notes of the Documentation folder beside the
        // program, and Open hands the file to the opener (here the stand-in, through xdg-open).
        [Fact]
        public void HelpReleaseNotesOpenHandsTheFileToTheOpener()
        {
            var log = Path.Combine(Path.GetTempPath(), "browser-" + Guid.NewGuid().ToString("N") + ".txt");
            var tests = Path.GetDirectoryName(typeof(PrinterAndBrowserTests).Assembly.Location);
            Environment.SetEnvironmentVariable("BROWSER", Path.GetFullPath(Path.Combine(tests, "../../../../../stubs/Browser/browser")));
            Environment.SetEnvironmentVariable("BROWSER_LOG", log);
            var notes = Path.Combine(Application.StartupPath, "Documentation", "Release notes.pdf");
            Directory.CreateDirectory(Path.GetDirectoryName(notes));
            File.WriteAllText(notes, "%PDF-1.4");
            FormDocumentation documents = null;
            try
            {
                documents = OpenDocuments("releaseNotesToolStripMenuItem1_Click");
                Assert.NotNull(documents);
                // Posted: a refused open shows its message box on the window's thread.
                documents.BeginInvoke((Action)((Button)typeof(FormDocumentation).GetField("btnOpen", Private).GetValue(documents)).PerformClick);
                for (int i = 0; i < 120 && !File.Exists(log); i++)
                    Thread.Sleep(250);
                Assert.True(File.Exists(log), "the opener wrote no " + log + " (is xdg-utils installed?)");
                Assert.Equal(notes, File.ReadAllText(log).Trim());
            }
            finally
            {
                documents?.BeginInvoke((Action)documents.Close);
                File.Delete(notes);
            }
        }

        // Help > Documentation > Data Sheets with the project's unit running: its folder opens and
        // closes again and again (toggled as a click on its "+" toggles it), and the main window
        // answers on (a second loop on a thread of its own froze the program under Mono).
        [Fact]
        public void HelpDataSheetsOpensItsFolderWithAUnitRunning()
        {
            var sheet = Path.Combine(Application.StartupPath, "Documentation", "Data Sheets", "Relais", "TDS13504 r.pdf");
            Directory.CreateDirectory(Path.GetDirectoryName(sheet));
            File.WriteAllText(sheet, "%PDF-1.4");
            using (var unit = new CentralUnitStandIn())
            {
                FormMain window = null;
                MainWindow.Run(main =>
                {
                    window = main;
                    var connection = CentralUnitTests.NewProjectAtTheStandIn(main);
                    ProsoftWorkspaceContext.Current.Connect(connection.CentralUnit.Nr, null);
                    CentralUnitTests.WaitFor(() => connection.ConnectionStatus == ConnectionStatus.RUNNING);
                    Assert.Equal(ConnectionStatus.RUNNING, connection.ConnectionStatus);
                });
                var documents = OpenDocuments("dataSheetsToolStripMenuItem_Click");
                var folder = ((TreeView)typeof(FormDocumentation).GetField("trvDocuments", Private).GetValue(documents)).Nodes[0];
                Assert.Equal("Relais", folder.Text);
                // Waited for from here, so that a window that no longer answers fails the test.
                for (int i = 0; i < 21; i++)
                {
                    Assert.True(documents.BeginInvoke((Action)folder.Toggle).AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(20)), "the folder did not toggle, at " + i);
                    Assert.True(window.BeginInvoke((Action)(() => { })).AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(20)), "the main window no longer answers, at " + i);
                }
                Assert.True(folder.IsExpanded);
                MainWindow.Run(main =>
                {
                    documents.Close();
                    var stop = ProsoftWorkspaceContext.Current.Disconnect();
                    CentralUnitTests.WaitFor(() => stop.IsCompleted, 10);
                });
            }
            File.Delete(sheet);
        }

        // Clicks a Help menu item and returns the documents window it opens. Under Mono the main
        // window's loop shows it; on Windows it runs on a thread of its own, which may be adding it
        // to the list being read.
        private static FormDocumentation OpenDocuments(string menuItemClick)
        {
            MainWindow.Run(main => typeof(FormMain).GetMethod(menuItemClick, Private).Invoke(main, new object[] { null, null }));
            FormDocumentation documents = null;
            for (int i = 0; i < 120 && documents == null; i++)
            {
                try { documents = Application.OpenForms.OfType<FormDocumentation>().FirstOrDefault(f => f.IsHandleCreated); }
                catch (InvalidOperationException) { }
                if (documents == null) Thread.Sleep(250);
            }
            return documents;
        }
    }
}
