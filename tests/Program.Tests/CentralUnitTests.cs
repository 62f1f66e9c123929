using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;
using be.cyladex.connection;
using be.cyladex.connection.Exceptions;
using be.cyladex.connection.Interfaces;
using be.cyladex.guitable.guilibrary;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.prosoft.Classes;
using be.cyladex.prosoft.forms;
using Timer = System.Windows.Forms.Timer;
using Xunit;

namespace Program.Tests
{
    // The jobs that talk to a central unit, against the stand-in on 127.0.0.1.
    public class CentralUnitTests
    {
        // A project's unit at the stand-in's address, with the account the unit announces (as the search sets it).
        internal static ICentraleConnectionManager NewProjectAtTheStandIn(FormMain main)
        {
            // Each call creates a new project, so two Connected calls in one test work on two
            // different projects. Single() throws unless the new project has exactly one
            // connection service.
            main.NewNBT(SystemType.DOMUS, "House");
            var connection = ProsoftWorkspaceContext.Current.GetCentralConnectionServices().Single();
            connection.CentralUnit.IpAdres = "127.0.0.1";
            connection.CentralUnit.User = "prosoft";
            connection.CentralUnit.Password = "prosoft";
            return connection;
        }

        /// <summary>
        /// Polls up to seconds*40 times with 25 ms sleeps (60 s gives 2400 polls) and returns
        /// quietly on timeout, so callers assert after it. Application.DoEvents lets the UI thread
        /// run timers, property-change handlers and marshalled callbacks while the test waits;
        /// without it, the dialog-answering timers would never tick.
        /// </summary>
        internal static void WaitFor(Func<bool> condition, int seconds = 60)
        {
            // The condition is checked before each sleep, so a condition that already holds
            // returns at once without pumping.
            for (int i = 0; i < seconds * 40 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(25);
            }
        }

        // The status strip's label for the unit at 127.0.0.1.
        private static string StatusLabel(FormMain main) =>
            main.Controls.Find("toolStripContainer1", true).OfType<ToolStripContainer>().Single().BottomToolStripPanel.Controls
                .OfType<StatusStrip>().SelectMany(x => x.Items.OfType<ToolStripItem>())
                .Select(x => x.Text).FirstOrDefault(x => x != null && x.StartsWith("127.0.0.1 |"));

        // Runs the steps with the project's unit connected to the stand-in and running; the
        // connection is stopped before the stand-in.
        internal static void Connected(FormMain main, Action<ICentraleConnectionManager> steps)
        {
            // The task returned by Connect is not awaited; the status property is polled instead.
            var connection = NewProjectAtTheStandIn(main);
            ProsoftWorkspaceContext.Current.Connect(connection.CentralUnit.Nr, null);
            try
            {
                // WaitFor does not fail on timeout, so the Assert that follows is what reports a
                // unit that never reaches RUNNING.
                WaitFor(() => connection.ConnectionStatus == ConnectionStatus.RUNNING);
                Assert.Equal(ConnectionStatus.RUNNING, connection.ConnectionStatus);
                steps(connection);
            }
            finally
            {
                var stop = ProsoftWorkspaceContext.Current.Disconnect();
                WaitFor(() => stop.IsCompleted, 10);
            }
        }

        // Connect: the unit's serial, MAC and versions are read from it, and the status strip
        // shows it running.
        [Fact]
        public void AProjectsUnitConnectsAndRuns()
        {
            using (var unit = new CentralUnitStandIn("--serial 4242 --mac 02:00:00:00:42:42"))
                MainWindow.Run(main => Connected(main, connection =>
                {
                    Assert.Equal("000004242", connection.CentralUnit.SerialNumber);
                    Assert.Equal("02:00:00:00:42:42", connection.CentralUnit.MacAdres);
                    Assert.Equal(new Version(5, 0, 0), connection.ApplicationVersion);
                    // The status strip updates separately from the connection status, so it gets
                    // its own 10 s wait before the assert.
                    WaitFor(() => StatusLabel(main) == "127.0.0.1 | Running", 10);
                    Assert.Equal("127.0.0.1 | Running", StatusLabel(main));
                }));
        }

        // Connect: a comment line in the unit's environment file is skipped, the paths are read.
        [Fact]
        public void AUnitWhoseEnvironmentFileHasACommentConnects()
        {
            using (var unit = new CentralUnitStandIn())
            {
                var env = unit.Local("/cyladex/config/cyladexd.env");
                File.WriteAllText(env, "# Paths of the unit\n" + File.ReadAllText(env));
                // DOIP_HOME must still be read even though the file now opens with the added
                // comment line.
                MainWindow.Run(main => Connected(main, connection =>
                    Assert.Equal("/cyladex/doip", connection.CentralUnitEnviroment["DOIP_HOME"])));
            }
        }

        // The reopened project's units, connected with the account the units announce.
        internal static void ConnectReopened()
        {
            // ToList takes a fixed list, so the All check below looks at the same connection
            // objects that were started.
            var reopened = ProsoftWorkspaceContext.Current.GetCentralConnectionServices().ToList();
            foreach (var x in reopened)
            {
                // User and Password are both set to the announced account by one chained
                // assignment.
                x.CentralUnit.User = x.CentralUnit.Password = "prosoft";
                ProsoftWorkspaceContext.Current.Connect(x.CentralUnit.Nr, null);
            }
            // Nothing is asserted here; callers check the result.
            WaitFor(() => reopened.All(x => x.ConnectionStatus == ConnectionStatus.RUNNING));
        }

        /// <summary>
        /// Reads a private instance field by name. GetField returns null for a missing name, and
        /// the call then throws NullReferenceException. The cast throws if the field holds another
        /// type. Private fields declared on a base class are not found this way.
        /// </summary>
        internal static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        // Communication > Transmit or Receive, started as its button starts it, to its end.
        internal static string Communicate(FormMain main, bool transmit)
        {
            using (var form = new FormCom(main, transmit, false))
            {
                form.Show();
                // Invokes the private Start handler with a null sender, the way the button would.
                typeof(FormCom).GetMethod("btnStart_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                // The Close button becomes enabled when the run ends, so its Enabled state is the
                // end signal (up to 120 s). The result label then reads, for example, "Transmit
                // completed.".
                WaitFor(() => Field<Button>(form, "btnClose").Enabled, 120);
                return Field<Label>(form, "lblResult").Text;
            }
        }

        // Transmit: the project's configuration lands under the unit's root, its backup in RESTORE.
        [Fact]
        public void TransmitWritesTheConfigurationOnTheUnit()
        {
            using (var unit = new CentralUnitStandIn())
                MainWindow.Run(main => Connected(main, connection =>
                {
                    // The start time is set one second back so that a backup written in the same
                    // second as the transmit still counts when file times are coarse.
                    var start = DateTime.Now.AddSeconds(-1);
                    Assert.Equal("Transmit completed.", Communicate(main, true));
                    Assert.True(File.Exists(unit.Local("/cyladex/doip/config/local.ini")));
                    // Every .nbt5 file under RESTORE, in any subfolder, is checked; one written
                    // since start is enough.
                    var restore = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "CYLADEX", "PROSOFT", "RESTORE");
                    Assert.Contains(Directory.GetFiles(restore, "*.nbt5", SearchOption.AllDirectories), f => File.GetLastWriteTime(f) >= start);
                }));
        }
    
        // Receive: a configuration transmitted from one project opens in another with its rooms
        // and its GUI screen, whose button shows an image imported into the library; the image
        // comes back from the unit with the screen (the library has lost it in between).
        [Fact]
        public void ReceiveOpensTheConfigurationOnTheUnit()
        {
            // The path is computed before MainWindow.Run; the finally block below uses it to clean
            // up the library.
            var library = Path.Combine(GuiImageLibrary.GetLibraryPathForIcon("Lights"), "Imported-S-on.gif");
            using (var unit = new CentralUnitStandIn())
                MainWindow.Run(main =>
                {
                    try
                    {
                        Connected(main, connection =>
                        {
                            var rooms = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms;
                            // The new key is one above the highest existing key (keys 0 to 3 give
                            // 4). Max throws if the project has no rooms.
                            var key = (short)(rooms.Keys.Max() + 1);
                            rooms.Add(key, new TTRoom("Winter garden", key));
                            ScreenWithAnImportedImage(main, unit.Root);
                            Assert.Equal("Transmit completed.", Communicate(main, true));
                        });
                        // The image bytes are kept for comparison. The pair is then deleted from
                        // the library, so only the receive can bring it back.
                        var image = File.ReadAllBytes(library);
                        foreach (var f in Directory.GetFiles(Path.GetDirectoryName(library), "Imported-S-*")) File.Delete(f);
                        // This Connected creates a new project, so the room is absent until the
                        // receive loads the unit's configuration.
                        Connected(main, connection =>
                        {
                            Assert.DoesNotContain(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms.Values, r => r.Name == "Winter garden");
                            Assert.Equal("Receive completed.", Communicate(main, false));
                            Assert.Contains(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms.Values, r => r.Name == "Winter garden");
                            // The received project must hold exactly one GUI, whose first page
                            // holds exactly one item: the dropped lamp button.
                            var button = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Values.Single().mPages[0].mItems.Single();
                            Assert.Equal("Imported-S", button.mName);
                            Assert.Equal(image, File.ReadAllBytes(library));
                        });
                    }
                    finally
                    {
                        // Removes the imported pair from the shared library folder even when an
                        // assert fails, so it does not linger in the library folder afterwards.
                        foreach (var f in Directory.GetFiles(Path.GetDirectoryName(library), "Imported-S-*")) File.Delete(f);
                    }
                });
        }

        // Receive: a clock that the change log beside a clock table on the unit replaces, and that
        // the table does not hold yet, comes back with the table.
        [Fact]
        public void ReceiveKeepsAClockThatTheChangeLogReplaces()
        {
            using (var unit = new CentralUnitStandIn())
                MainWindow.Run(main =>
                {
                    Connected(main, connection =>
                    {
                        var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                        // A local mood is created for the active unit and added. The clock line is
                        // set on the workday list at 22:00 today, and its output addresses that
                        // mood.
                        var mood = manager.CreateLocalMood(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                        manager.AddLocalMood(mood);
                        var clock = manager.CreateClockLine(ClockTableTypes.LST_WORKD, mood.Centrale, DateTime.Today.AddHours(22));
                        clock.mOutput = new TTFncSet(mood.Address.mFnc, mood.Address.mNr, mood.Centrale, Actions.ALL, 0xFF, 0);
                        manager.AddClockLine(clock);
                        Assert.Equal("Transmit completed.", Communicate(main, true));
                    });
                    // Single throws unless exactly one .ini under the unit's clock config folder
                    // has a line starting with "F;".
                    var table = Directory.GetFiles(unit.Local("/cyladex/clock/config"), "*.ini").Single(f => File.ReadAllLines(f).Any(l => l.StartsWith("F;")));
                    var lines = File.ReadAllLines(table);
                    var start = Array.FindIndex(lines, l => l.StartsWith("F;"));
                    var changed = lines.Skip(start).Take(lines.Length - 1 - start).ToArray();
                    var fields = changed[0].Split(';');
                    // The third field of the first changed line is raised by one, so a 7 there
                    // becomes 8. That new number is one the table does not hold.
                    var number = int.Parse(fields[2]) + 1;
                    fields[2] = number.ToString();
                    changed[0] = string.Join(";", fields);
                    // The change log is written beside the table with the same name and a .trn
                    // extension: a "T;R" header line, then the changed lines.
                    File.WriteAllLines(Path.ChangeExtension(table, ".trn"), new[] { "T;R" }.Concat(changed));
                    Connected(main, connection =>
                    {
                        Assert.Equal("Receive completed.", Communicate(main, false));
                        // The received project must contain a clock line whose address number is
                        // the new one taken from the change log.
                        Assert.Contains(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines.Values, l => l.Address.mNr == number);
                    });
                });
        }

        // A floor-plan screen (TDS 15105) with a relay's button, whose image is a pair imported
        // by File > Import GUI images > Lights (the file dialog answered with the pair's on image).
        private static void ScreenWithAnImportedImage(FormMain main, string folder)
        {
            // Public and non-public instance members, used for every reflective lookup in this
            // method.
            const BindingFlags any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
            // The relay is the first relay of a newly added output interface, named so its button
            // can be found by the text "Lamp".
            var relay = manager.AddOutputInterface(manager.CreateOutputInterface(152, ProsoftWorkspaceContext.Current.ActiveCentralUnit)).mRelays[0];
            relay.Name = "Lamp";
            // The highest room key is the room the caller has just added.
            relay.Room = manager.DoipTable.Rooms.Keys.Max();
            relay.Icon = (int)Icons.LIGHT;
            // The GUI belongs to the active unit, whose number is narrowed to a byte.
            var gui = new DoipGuiTable((byte)ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr) { TDS = 15105 };
            gui.SetName("Kitchen");
            gui.mPages.Add(new GuiPage("Page", gui.GetNextPageIndex()));
            manager.DoipTable.AddGUI(gui);
            // Opens the GUI editor through its private toolbar handler. Index 0 then selects the
            // GUI just added to the editor's combo box.
            typeof(FormMain).GetMethod("tsbGuisoft_Click", any).Invoke(main, new object[] { main, EventArgs.Empty });
            GuiDialogTests.Field<ToolStripComboBox>(main, "ListGuitoolStripComboBox").SelectedIndex = 0;
            var panel = GuiDialogTests.Field<Control>(main, "pnlGUI");
            // Single requires exactly one room item whose button text is "Lamp".
            var item = GuiDialogTests.Field<ListView>(main, "lsvGuiRoomItems").Items.Cast<ListViewItem>().Select(i => (GuiButton)i.Tag).Single(b => b.ButtonText == "Lamp");
            // DragEventArgs takes screen coordinates, so the panel point (100, 30) is converted to
            // the screen before the drop is invoked.
            var at = panel.PointToScreen(new System.Drawing.Point(100, 30));
            main.panel_DragDrop(panel, new DragEventArgs(new DataObject(item), 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.Copy));

            // The spotlight pair shipped with the program is copied under the names
            // Imported-S-on.gif and Imported-S-off.gif; the import takes it from there.
            var spot = Path.Combine(Application.StartupPath, "GUI Icons", "Cyladex", "Lights", "SpotLight001-S");
            File.Copy(spot + "-on.gif", Path.Combine(folder, "Imported-S-on.gif"));
            File.Copy(spot + "-off.gif", Path.Combine(folder, "Imported-S-off.gif"));
            using (GuiDialogTests.Answer("none", f => { }))
            using (var timer = new Timer { Interval = 100 })
            {
                // Every 100 ms, looks through the open forms for one holding an OpenFileDialog in
                // a field. It fills the dialog's file name and clicks Open through FileDialog's
                // internal fields. Forms without a dialog are skipped, and the timer keeps ticking
                // until the using block disposes it.
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        var dialog = form.GetType().GetFields(any).Select(x => x.GetValue(form)).OfType<OpenFileDialog>().FirstOrDefault();
                        if (dialog == null) continue;
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", any).GetValue(dialog)).Text = Path.Combine(folder, "Imported-S-on.gif");
                        ((Button)typeof(FileDialog).GetField("openSaveButton", any).GetValue(dialog)).PerformClick();
                    }
                };
                timer.Start();
                // The import handler does not return until its file dialog has been answered by
                // the timer above.
                typeof(FormMain).GetMethod("lightsToolStripMenuItem_Click", any).Invoke(main, new object[] { main, EventArgs.Empty });
            }
            // The item's menu > Change image, the imported image chosen.
            typeof(FormMain).GetField("mActiveButton", any).SetValue(main, gui.mPages[0].mItems.Single());
            // The image dialog is answered by selecting the icon named Imported-S and clicking OK.
            using (GuiDialogTests.Answer(nameof(FormImage), f =>
            {
                GuiDialogTests.Field<ListView>(f, "lsvIcons").Items.Cast<ListViewItem>().Single(i => ((GuiIcon)i.Tag).mName == "Imported-S").Selected = true;
                GuiDialogTests.Field<Button>(f, "btnOK").PerformClick();
            }))
                typeof(FormMain).GetMethod("changeImageToolStripMenuItem_Click", any).Invoke(main, new object[] { null, EventArgs.Empty });
            // The button's image name must now be the imported one.
            Assert.Equal("Imported-S", gui.mPages[0].mItems.Single().mName);
        }
    
        // The connection panel of the unit in the transmit dialog.
        private static ConnectionDisplay Panel(FormCom form) =>
            form.Controls.Find("pnlConnections", true)[0].Controls.OfType<ConnectionDisplay>().Single();

        // Log level: the level chosen in the connection panel is written on the unit and read back.
        [Fact]
        public void TheLogLevelChosenIsSetOnTheUnit()
        {
            using (var unit = new CentralUnitStandIn())
                MainWindow.Run(main => Connected(main, connection =>
                {
                    using (var form = new FormCom(main))
                    {
                        form.Show();
                        // The test sets SelectedKey to 2 and then expects the level on the unit
                        // and on the connection to become "trace".
                        Field<TTComboBox>(Panel(form), "cmbSetLoggingLevel").SelectedKey = 2;
                        WaitFor(() => connection.CurrentLogLevel == "trace", 30);
                        // The unit's level file must hold the level followed by a newline.
                        Assert.Equal("trace\n", File.ReadAllText(unit.Local(LogLevelFile)));
                        Assert.Equal("trace", connection.CurrentLogLevel);
                    }
                }));
        }

        private const string LogLevelFile = "/cyladex/cyladex-haskell/log-settings/overruled-log-level.txt";

        // Extra > Central units, one of two running units deleted, then OK: the other unit's
        // connection gets pongs again on a stream opened after the OK, and shows Running.
        [Fact]
        public void DeletingAUnitLeavesTheOtherRunning()
        {
            using (new CentralUnitStandIn())
            using (new CentralUnitStandIn("--port 55965"))
                MainWindow.Run(main => Connected(main, connection =>
                {
                    var table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                    // Unit 2 is added with the same type as the project's first unit. Adding it
                    // gives it a connection service, which is looked up below.
                    table.AddCentralUnit(2, new CentralUnit(2, table.Centrales.Values[0].Type, "PALAS"));
                    var second = ProsoftWorkspaceContext.Current.GetCentralConnectionServices().Single(x => x.CentralUnit.Nr == 2);
                    second.CentralUnit.IpAdres = "127.0.0.1";
                    second.CentralUnit.PortNr = 55965;
                    second.CentralUnit.User = "prosoft";
                    second.CentralUnit.Password = "prosoft";
                    ProsoftWorkspaceContext.Current.Connect(2, null);
                    WaitFor(() => second.ConnectionStatus == ConnectionStatus.RUNNING);
                    // The connection's log replays what came before: only what follows the OK counts.
                    var ok = false;
                    var opened = false;
                    var pongs = 0;
                    using (connection.LogStream.Subscribe(x =>
                    {
                        opened |= ok && x.Message.StartsWith("Starting connection stream");
                        if (opened && x.Message.StartsWith("Received pong")) pongs++;
                    }))
                    {
                        InCentralUnits(main, form =>
                        {
                            var grid = Field<DataGridView>(form, "dtgCentralUnits");
                            // Selects the grid row whose first cell holds the CmbObject with index
                            // 2, that is, the second unit.
                            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(x => ((CmbObject)x.Cells[0].Value).Index == 2).Cells[0];
                            Click(form, "btnDelete_Click");
                            // Waits for the deletion to take the second unit's connection down
                            // before OK is clicked.
                            WaitFor(() => second.ConnectionStatus == ConnectionStatus.NOT_CONNECTED, 10);
                            ok = true;
                            Click(form, "btnOK_Click");
                        });
                        // Both a pong on the new stream and the first unit's Running label are
                        // needed; the asserts that follow report which one is missing.
                        WaitFor(() => pongs > 0 && StatusLabel(main) == "127.0.0.1 | Running");
                        Assert.True(pongs > 0, "no pong on a stream opened after the OK");
                        Assert.Equal("127.0.0.1 | Running", StatusLabel(main));
                    }
                }));
        }

        // Stopping a connected unit's connection (the connection display's Disconnect) ends the
        // PC's sessions to the unit's SSH port.
        [Fact]
        public void StoppingAConnectedUnitEndsItsSessions()
        {
            using (var unit = new CentralUnitStandIn())
                MainWindow.Run(main => Connected(main, connection =>
                {
                    // SessionsToTheUnit reads /proc/net/tcp and tcp6, skips each header line, and
                    // counts rows whose remote address ends in the port as four hex digits (55955
                    // gives ":DA93") and whose state field is "01", an established connection.
                    Assert.NotEqual(0, SessionsToTheUnit());
                    // Only this connection is stopped, with StopAsync, not the workspace's
                    // Disconnect. Connected's finally block still runs afterwards.
                    var stop = connection.StopAsync();
                    // The sessions may close after the stop task completes, so both conditions are
                    // polled together.
                    WaitFor(() => stop.IsCompleted && SessionsToTheUnit() == 0, 20);
                    Assert.Equal(0, SessionsToTheUnit());
                }));
        }

        // The established TCP connections to the stand-in's SSH port (this run's network is its own).
        private static int SessionsToTheUnit() =>
            new[] { "/proc/net/tcp", "/proc/net/tcp6" }.SelectMany(File.ReadLines).Skip(1).Select(x => x.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Count(x => x.Length > 3 && x[2].EndsWith(":" + CentralUnitStandIn.Port.ToString("X4")) && x[3] == "01");

        // Reboot: after the confirmation the unit goes down, and the connection comes back to it.
        [Fact]
        public void RebootReconnectsToTheUnit()
        {
            using (var unit = new CentralUnitStandIn())
                MainWindow.Run(main => Connected(main, connection =>
                {
                    using (var form = new FormCom(main))
                    using (var answer = new Timer { Interval = 200 })
                    {
                        form.Show();
                        // Every tick answers Yes to any open message box, the reboot confirmation
                        // included, until the form is disposed.
                        answer.Tick += (s, e) =>
                        {
                            var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                            if (box != null) box.DialogResult = DialogResult.Yes;
                        };
                        answer.Start();
                        var dropped = false;
                        // dropped latches true at any property change seen while the status is
                        // NOT_CONNECTED, so a later return to RUNNING does not clear it.
                        connection.PropertyChanged += (s, e) => dropped |= connection.ConnectionStatus == ConnectionStatus.NOT_CONNECTED;
                        // The reboot handler is invoked on the transmit dialog's connection panel,
                        // with a null sender.
                        typeof(ConnectionDisplay).GetMethod("btnReboot_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Panel(form), new object[] { null, EventArgs.Empty });
                        WaitFor(() => dropped, 20);
                        Assert.True(dropped);
                        // A second wait on the same connection object checks that it reconnects on
                        // its own after the drop.
                        WaitFor(() => connection.ConnectionStatus == ConnectionStatus.RUNNING, 60);
                        Assert.Equal(ConnectionStatus.RUNNING, connection.ConnectionStatus);
                    }
                }));
        }

        // Get logs: the unit's logs are listed by day, and the days asked come in a ZIP with their log files.
        [Fact]
        public void GetLogsZipsTheLogsOfTheDaysAsked()
        {
            using (var unit = new CentralUnitStandIn())
                MainWindow.Run(main => Connected(main, connection =>
                {
                    Directory.CreateDirectory(unit.Local("/var/log/cyladex"));
                    File.WriteAllText(unit.Local("/var/log/cyladex/main.2026-01-02.log"), "second of January");
                    File.WriteAllText(unit.Local("/var/log/cyladex/main.2026-01-03.log"), "third of January");
                    using (var form = new FormGetLogs(connection))
                    {
                        form.Show();
                        var list = Field<ListView>(form, "lsvLogs");
                        WaitFor(() => list.Items.Count == 2, 20);
                        Assert.Equal(new[] { "2026-01-02", "2026-01-03" }, list.Items.Cast<ListViewItem>().Select(x => x.Text));
                        var zip = Path.Combine(unit.Root, "logs.zip");
                        // Only the later day is asked for. Item2 of the result is taken as the
                        // ZIP's bytes and is read from memory.
                        var logs = ProsoftWorkspaceContext.Current.GetLogsForDaysAndDump(connection, zip, new[] { new DateTime(2026, 1, 3) }, null);
                        WaitFor(() => logs.IsCompleted, 60);
                        using (var archive = new ZipArchive(new MemoryStream(logs.Result.Item2)))
                            Assert.Contains(archive.Entries, x => new StreamReader(x.Open()).ReadToEnd().Contains("----- START main.2026-01-03.log -----third of January"));
                    }
                }));
        }

        // Get logs: the current main.log brings with it the archived logs of the days asked.
        [Fact]
        public void GetLogsBringTheArchivedLogsOfTheDaysAsked()
        {
            using (var unit = new CentralUnitStandIn())
                MainWindow.Run(main => Connected(main, connection =>
                {
                    Directory.CreateDirectory(unit.Local("/var/log/cyladex/archive"));
                    // Only the current main.log sits in the log folder; the asked day's log is
                    // only in the archive subfolder.
                    File.WriteAllText(unit.Local("/var/log/cyladex/main.log"), "today");
                    File.WriteAllText(unit.Local("/var/log/cyladex/archive/main.2026-01-03.log"), "archived third of January");
                    var logs = ProsoftWorkspaceContext.Current.GetLogsForDaysAndDump(connection, Path.Combine(unit.Root, "logs.zip"), new[] { new DateTime(2026, 1, 3) }, null);
                    WaitFor(() => logs.IsCompleted, 60);
                    using (var archive = new ZipArchive(new MemoryStream(logs.Result.Item2)))
                    {
                        // All entries are read and concatenated, so the archived day can be found
                        // in any entry.
                        var text = string.Concat(archive.Entries.Select(x => new StreamReader(x.Open()).ReadToEnd()));
                        // Here the archived content follows the marker after a newline.
                        Assert.Contains("----- START main.2026-01-03.log -----\narchived third of January", text);
                        // "Not downloaded" must not appear anywhere in the ZIP's text.
                        Assert.DoesNotContain("Not downloaded", text);
                    }
                }));
        }

        // Stopping a unit's connection while it waits to retry (no unit at the address) ends the
        // connect at once, not when the retry delay is over.
        [Fact]
        public void StoppingAUnitWaitingToRetryEndsTheConnect()
        {
            MainWindow.Run(main =>
            {
                var connection = NewProjectAtTheStandIn(main);
                var states = new System.Collections.Concurrent.ConcurrentQueue<be.cyladex.communication.CommunicationState>();
                // The 60000 ms retry delay is far longer than the 20 s allowed below, so
                // completing in time shows the stop cut the wait short. Each reported state is
                // queued.
                var connect = ProsoftWorkspaceContext.Current.Connect(connection.CentralUnit.Nr, new Progress<be.cyladex.communication.CommunicationState>(states.Enqueue), new KeyValuePair<string, object>("retryDelayInMillis", 60000));
                WaitFor(() => states.Contains(be.cyladex.communication.CommunicationState.WaitingForRetry), 30);
                var stop = connection.StopAsync();
                // Both the stop and the connect task must complete; the connect must end as
                // canceled, not as faulted.
                WaitFor(() => stop.IsCompleted && connect.IsCompleted, 20);
                Assert.True(connect.IsCanceled);
            });
        }

        // Connecting to a unit of another type than the project's is refused.
        [Fact]
        public void AUnitOfAnotherTypeIsRefused()
        {
            using (var unit = new CentralUnitStandIn("--type 10300"))
                MainWindow.Run(main =>
                {
                    var connection = NewProjectAtTheStandIn(main);
                    // maximumRetries is 1, so the connect fails on the refusal and does not keep
                    // retrying.
                    var connect = ProsoftWorkspaceContext.Current.Connect(connection.CentralUnit.Nr, null, new KeyValuePair<string, object>("maximumRetries", 1));
                    WaitFor(() => connect.IsCompleted, 30);
                    // The task's AggregateException wraps a second AggregateException, whose
                    // single inner exception must be the type refusal.
                    var refused = Assert.IsType<DifferentCentralUnitTypeException>(Assert.IsType<AggregateException>(connect.Exception.InnerException).InnerExceptions.Single());
                    Assert.NotEqual(ConnectionStatus.RUNNING, connection.ConnectionStatus);
                });
        }

        /// <summary>
        /// Invokes a private handler found on the object's runtime type, with a null sender and
        /// empty EventArgs.
        /// </summary>
        private static void Click(object o, string handler) =>
            o.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });

        // Extra > Licenses after a receive: the unit's licence that the transmit wrote with no
        // signature (TDS15011) is refused and dropped, as under .NET Framework, and the dialog opens.
        [Fact]
        public void LicencesOpenAfterAReceiveAndDropTheUnsignedLicence()
        {
            using (var unit = new CentralUnitStandIn())
                MainWindow.Run(main =>
                {
                    // Transmit and receive run in two fresh projects, so the licences checked are
                    // the ones the receive loaded.
                    Connected(main, connection => Assert.Equal("Transmit completed.", Communicate(main, true)));
                    Connected(main, connection => Assert.Equal("Receive completed.", Communicate(main, false)));
                    var licences = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Licenties;
                    Assert.Contains(licences, x => x.GetLicType() == "TDS15011");
                    string[] listed = null;
                    using (var answer = new Timer { Interval = 200 })
                    {
                        // The timer stops as soon as the licence dialog is found, records its list
                        // and closes it; the menu handler returns after that.
                        answer.Tick += (s, e) =>
                        {
                            var form = Application.OpenForms.OfType<be.cyladex.nbtbase.forms.gui.FormLicentie>().FirstOrDefault();
                            if (form == null) return;
                            answer.Stop();
                            listed = Field<ListView>(form, "lsvLicenties").Items.Cast<ListViewItem>().Select(x => x.Text).ToArray();
                            form.Close();
                        };
                        answer.Start();
                        Click(main, "GuiLicensestoolStripMenuItem_Click");
                    }
                    // listed stays null if the dialog never opened, so this assert also checks
                    // that the dialog opened.
                    Assert.NotNull(listed);
                    Assert.DoesNotContain("TDS15011", listed);
                    // The TDS15011 licence must also be gone from the project's table, not just
                    // left out of the list.
                    Assert.DoesNotContain(licences, x => x.GetLicType() == "TDS15011");
                });
        }

        // While the search dialog runs, selects the unit at the unit's end of the veth pair once
        // it is listed (and ready, when given, says so), and clicks Select.
        internal static Timer SelectTheUnitFound(Func<bool> ready = null)
        {
            // The timer is returned already started; the caller's using block disposes it when
            // done.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var search = Application.OpenForms.OfType<FormSearchCU>().FirstOrDefault();
                var found = search?.cuList.Items.OfType<CUDiscoveryResult>().FirstOrDefault(x => x.Ip == CentralUnitStandIn.VethAddress);
                // ready is called only once the unit has been found, because of the ||
                // short-circuit. A caller's ready can therefore record that the listing happened.
                if (found == null || ready != null && !ready()) return;
                // Stopping before selecting makes the selection happen only once, even though the
                // Select click runs more code.
                timer.Stop();
                search.cuList.SelectedItem = found;
                search.selectButton.PerformClick();
            };
            timer.Start();
            return timer;
        }

        // While Extra > Central units runs, does the steps in it and closes it.
        private static void InCentralUnits(FormMain main, Action<FormHardware> steps)
        {
            using (var answer = new Timer { Interval = 200 })
            {
                answer.Tick += (s, e) =>
                {
                    // The tick does nothing until the Central units dialog is open.
                    var form = Application.OpenForms.OfType<FormHardware>().FirstOrDefault();
                    if (form == null) return;
                    // The timer is stopped before the steps run, since a WaitFor inside the steps
                    // pumps messages and would otherwise run this tick again.
                    answer.Stop();
                    steps(form);
                    form.Close();
                };
                answer.Start();
                // The menu handler returns only after the tick has closed the dialog.
                Click(main, "tsmCentralUnits_Click");
            }
        }

        // Extra > Central units > Search: the unit answering on the network is listed, and
        // selecting it fills its address, serial number and MAC address.
        [Fact]
        public void SearchFillsTheAddressSerialAndMacOfTheUnitFound()
        {
            using (var unit = new CentralUnitStandIn("--serial 4242 --mac 02:00:00:00:42:42", CentralUnitStandIn.VethAddress))
                MainWindow.Run(main =>
                {
                    main.NewNBT(SystemType.DOMUS, "House");
                    string[] shown = null;
                    using (SelectTheUnitFound())
                        InCentralUnits(main, form =>
                        {
                            Click(form, "btnSearch_Click");
                            // The text boxes are read inside the steps, before the dialog is
                            // closed.
                            shown = new[] { "txbIPAdres", "txbSerialNumber", "txbMacAdres" }.Select(x => Field<TextBox>(form, x).Text).ToArray();
                        });
                    Assert.Equal(new[] { CentralUnitStandIn.VethAddress, "000004242", "02:00:00:00:42:42" }, shown);
                });
        }

        // A project whose unit is still retried at its saved address (not on the network, no
        // account known), then Extra > Central units > Search > OK while an attempt is looking up
        // the old address's account: the one OK binds the unit found and it runs.
        [Fact]
        public void OneOkBindsTheUnitFoundWhileTheOldAddressIsRetried()
        {
            using (new CentralUnitStandIn("", CentralUnitStandIn.VethAddress))
                MainWindow.Run(main =>
                {
                    main.NewNBT(SystemType.DOMUS, "House");
                    var connection = ProsoftWorkspaceContext.Current.GetCentralConnectionServices().Single();
                    connection.CentralUnit.IpAdres = "10.55.0.83";
                    bool listed = false, attempt = false;
                    // attempt latches once the status turns CONNECTING after the search has listed
                    // the unit.
                    System.ComponentModel.PropertyChangedEventHandler connecting = (s, e) =>
                        attempt |= listed && e.PropertyName == nameof(connection.ConnectionStatus) && connection.ConnectionStatus == ConnectionStatus.CONNECTING;
                    connection.PropertyChanged += connecting;
                    try
                    {
                        ProsoftWorkspaceContext.Current.Connect(connection.CentralUnit.Nr, null);
                        // Select and OK as soon as an attempt on the old address begins after the unit is listed.
                        using (SelectTheUnitFound(() => { listed = true; return attempt; }))
                            InCentralUnits(main, form =>
                            {
                                // The search click returns after SelectTheUnitFound has picked the
                                // unit, which is at the start of a new attempt on the old address.
                                Click(form, "btnSearch_Click");
                                Click(form, "btnOK_Click");
                            });
                        WaitFor(() => connection.ConnectionStatus == ConnectionStatus.RUNNING);
                        Assert.Equal(ConnectionStatus.RUNNING, connection.ConnectionStatus);
                    }
                    finally
                    {
                        // The handler is removed before disconnecting, so the disconnect's status
                        // changes do not reach it.
                        connection.PropertyChanged -= connecting;
                        var stop = ProsoftWorkspaceContext.Current.Disconnect();
                        WaitFor(() => stop.IsCompleted, 10);
                    }
                });
        }

        // Communication > Production: the unit the search finds is bound to the project's unit,
        // connected and programmed, and the round is logged with its serial number.
        [Fact]
        public void ProductionProgramsTheUnitFound()
        {
            using (var unit = new CentralUnitStandIn("--serial 4242", CentralUnitStandIn.VethAddress))
                MainWindow.Run(main =>
                {
                    main.NewNBT(SystemType.DOMUS, "House");
                    try
                    {
                        // The search that production starts is answered by the timer selecting the
                        // unit on the veth address.
                        using (SelectTheUnitFound())
                        using (var production = new FormProduction(main))
                        {
                            production.Show();
                            Click(production, "btnProgram_Click");
                            var log = Field<ListView>(production, "lsvLog");
                            // Programming gets up to 180 s. The log's first row must show the
                            // serial and OK after its first column.
                            WaitFor(() => log.Items.Count > 0, 180);
                            Assert.Equal(new[] { "000004242", "OK" }, log.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(x => x.Text));
                            Assert.True(File.Exists(unit.Local("/cyladex/doip/config/local.ini")));
                        }
                    }
                    finally
                    {
                        var stop = ProsoftWorkspaceContext.Current.Disconnect();
                        WaitFor(() => stop.IsCompleted, 10);
                    }
                });
        }

        // Extra > Central units > Configure: the unit's web page, at its address, goes to the browser.
        [Fact]
        public void ConfigureOpensTheUnitsWebPage()
        {
            var log = Path.Combine(Path.GetTempPath(), "browser-" + Guid.NewGuid().ToString("N") + ".txt");
            var tests = Path.GetDirectoryName(typeof(CentralUnitTests).Assembly.Location);
            // BROWSER points at the stub script, five folders above the test assembly's folder.
            // BROWSER_LOG tells the stub where to write the URL it is given.
            Environment.SetEnvironmentVariable("BROWSER", Path.GetFullPath(Path.Combine(tests, "../../../../../stubs/Browser/browser")));
            Environment.SetEnvironmentVariable("BROWSER_LOG", log);
            MainWindow.Run(main =>
            {
                NewProjectAtTheStandIn(main);
                InCentralUnits(main, form => Click(form, "btnConfigure_Click"));
            });
            // The browser runs as its own process, so its log file is polled for up to 10 s (40
            // polls of 250 ms).
            for (int i = 0; i < 40 && !File.Exists(log); i++)
                Thread.Sleep(250);
            Assert.Equal("http://127.0.0.1", File.ReadAllText(log).Trim());
        }

        // A unit of another serial number than the project's: the user is asked, with the unit's
        // serial, and answering No refuses the connection.
        [Fact]
        public void AUnitOfAnotherSerialIsConnectedOnlyWhenTheUserAgrees()
        {
            using (var unit = new CentralUnitStandIn("--serial 4242"))
                MainWindow.Run(main =>
                {
                    var connection = NewProjectAtTheStandIn(main);
                    connection.CentralUnit.SerialNumber = "000001111";
                    string asked = null;
                    using (var answer = new Timer { Interval = 200 })
                    {
                        answer.Tick += (s, e) =>
                        {
                            var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                            if (box == null) return;
                            answer.Stop();
                            // The question's text is read from the message box's private
                            // msgbox_text field before it is answered No.
                            asked = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                            box.DialogResult = DialogResult.No;
                        };
                        answer.Start();
                        var connect = ProsoftWorkspaceContext.Current.Connect(connection.CentralUnit.Nr, null, new KeyValuePair<string, object>("maximumRetries", 1));
                        WaitFor(() => connect.IsCompleted, 30);
                        Assert.Contains("000004242", asked);
                        // Answering No must fail the connect with the serial-mismatch exception,
                        // wrapped in two AggregateExceptions.
                        Assert.IsType<DifferentCentalUnitSerialNumberException>(Assert.IsType<AggregateException>(connect.Exception.InnerException).InnerExceptions.Single());
                    }
                });
        }

        // A wrong account: the unit refuses it, the program drops it and takes the account the
        // unit announces on the network, and connects.
        [Fact]
        public void ARefusedAccountGivesWayToTheOneTheUnitAnnounces()
        {
            using (var unit = new CentralUnitStandIn("", CentralUnitStandIn.VethAddress))
                MainWindow.Run(main =>
                {
                    var connection = NewProjectAtTheStandIn(main);
                    connection.CentralUnit.IpAdres = CentralUnitStandIn.VethAddress;
                    connection.CentralUnit.User = "installer";
                    connection.CentralUnit.Password = "wrong";
                    try
                    {
                        ProsoftWorkspaceContext.Current.Connect(connection.CentralUnit.Nr, null);
                        WaitFor(() => connection.ConnectionStatus == ConnectionStatus.RUNNING);
                        Assert.Equal(ConnectionStatus.RUNNING, connection.ConnectionStatus);
                        // The unit's User must have been replaced by the announced account, not
                        // just used for this connection.
                        Assert.Equal("prosoft", connection.CentralUnit.User);
                    }
                    finally
                    {
                        var stop = ProsoftWorkspaceContext.Current.Disconnect();
                        WaitFor(() => stop.IsCompleted, 10);
                    }
                });
        }
    }
}
