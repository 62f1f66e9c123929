using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using Xunit;

namespace Program.Tests
{
    // What a user meets first from the main window: the start screen, the lists and File > Restore project.
    public class UserPathTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        // New Domus on the start screen asks the project's name, makes the project and closes the start screen.
        [Fact]
        public void NewDomusClosesTheStartScreen()
        {
            MainWindow.Run(main =>
            {
                bool clicked = false, finished = false, leftOpen = false;
                using (var timer = new Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        var name = Application.OpenForms.OfType<MessageBoxProjectname>().FirstOrDefault();
                        if (name != null)
                        {
                            name.ProjectName = "House";
                            ((Button)typeof(MessageBoxProjectname).GetField("btnOk", Private).GetValue(name)).PerformClick();
                            return;
                        }
                        var start = Application.OpenForms.OfType<FormOpen>().FirstOrDefault();
                        if (start == null) return;
                        if (!clicked)
                        {
                            clicked = true;
                            // Clicked after this tick, so the timer goes on to answer the name dialog. New Domus
                            // has finished when the click returns, however long it took to clean up the workspace.
                            var newDomus = (Button)typeof(FormOpen).GetField("btnNewDomus", Private).GetValue(start);
                            start.BeginInvoke((Action)(() => { newDomus.PerformClick(); finished = true; }));
                            return;
                        }
                        if (!finished) return;
                        // Still open once New Domus has finished: closed here so the test ends.
                        leftOpen = true;
                        start.Enabled = true;
                        start.Close();
                    };
                    timer.Start();
                    main.ShowStartScreen();
                }
                Assert.True(clicked);
                Assert.False(leftOpen);
                Assert.Equal("House.nbt5", main.Filename);
            });
        }

        // Edit > Rooms: each row is high enough for Mono to draw its text (it draws none in a row
        // lower than the font's line plus 5 px: seen with a 13 px font, text at 18, none at 17).
        [Fact]
        public void TheRoomListRowsAreHighEnoughForTheirText()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                DataGridView grid = null;
                using (var timer = new Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        var list = Application.OpenForms.OfType<FormList>().FirstOrDefault();
                        if (list == null) return;
                        timer.Stop();
                        grid = (DataGridView)typeof(FormList).GetField("dtgList", Private).GetValue(list);
                        list.Close();
                    };
                    timer.Start();
                    typeof(FormMain).GetMethod("roomsToolStripMenuItem_Click", Private).Invoke(main, new object[] { null, EventArgs.Empty });
                }
                Assert.True(grid.RowTemplate.Height >= grid.Font.Height + 5);
                CentralUnitTests.WaitFor(() => main.Enabled, 30);
                Assert.True(main.Enabled);
            });
        }

        // The room list opened for a room, as a double-click on a room in the main window's tree
        // opens it, shows that room's row selected and current.
        [Fact]
        public void TheRoomListOpensWithTheGivenRoomSelected()
        {
            object selected = null;
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager;
                manager.AddRoom(new be.cyladex.nbtfile.doip.TTRoom("Hall", 0));
                var kitchen = manager.AddRoom(new be.cyladex.nbtfile.doip.TTRoom("Kitchen", 0));
                using (GuiDialogTests.Answer("FormList", f =>
                {
                    var rows = GuiDialogTests.Field<DataGridView>(f, "dtgList").SelectedRows.Cast<DataGridViewRow>().ToList();
                    selected = rows.Count == 1 ? ((Tuple<int, be.cyladex.nbtfile.interfaces.IAddressableObject>)rows[0].Tag).Item2 : null;
                    f.Close();
                }))
                    typeof(FormMain).GetMethod("roomsToolStripMenuItem_Click", Private).Invoke(main, new object[] { null, new be.cyladex.nbtbase.forms.CustomEventArgs.PassThroughEventArgs(kitchen) });
                Assert.Same(kitchen, selected);
            });
        }

        // File > Restore project after a file was opened from another folder (here Help > Open Log: a
        // File > Open would start the workspace reader's one-minute cooldown for the next test):
        // the file dialog shows the RESTORE folder, the one backups are written to. (Mono's dialog
        // starts in the folder of the file name it still holds, before its InitialDirectory.)
        [Fact]
        public void RestoreProjectOpensInTheRestoreFolder()
        {
            MainWindow.Run(main =>
            {
                var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "logs-" + Guid.NewGuid().ToString("N"))).FullName;
                var log = Path.Combine(folder, "doip.log");
                File.WriteAllText(log, "");
                main.NewNBT(SystemType.DOMUS, "House");
                var dialog = (OpenFileDialog)typeof(FormMain).GetField("DlgOpen", Private).GetValue(main);
                // The user has browsed to the log's folder.
                dialog.InitialDirectory = folder;
                string shown = null;
                bool logOpened = false;
                using (var timer = new Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm");
                        if (form == null) return;
                        if (!logOpened)
                        {
                            // Help > Open Log: the log's path typed into the file name box, then Open.
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = log;
                            ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
                            return;
                        }
                        timer.Stop();
                        var view = typeof(FileDialog).GetField("mwfFileView", Private).GetValue(dialog);
                        shown = (string)view.GetType().GetProperty("CurrentFolder").GetValue(view, null);
                        form.Close();
                    };
                    timer.Start();
                    typeof(FormMain).GetMethod("openLogToolStripMenuItem_Click", Private).Invoke(main, new object[] { null, EventArgs.Empty });
                    logOpened = true;
                    Application.OpenForms.OfType<be.cyladex.prosoft.forms.FormLogViewer>().FirstOrDefault()?.Close();
                    typeof(FormMain).GetMethod("openAutoSaveFile_Click", Private).Invoke(main, new object[] { null, EventArgs.Empty });
                }
                Directory.Delete(folder, true);
                Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "CYLADEX", "PROSOFT", "RESTORE"), shown);
            });
        }

        // Help > Open Log on a unit's log whose lines name no project: the viewer lists none of
        // them, and once it has read the file it says so and its filters can be used.
        [Fact]
        public void AnOpenedLogFileFinishesLoading()
        {
            MainWindow.Run(main =>
            {
                var log = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".log");
                File.WriteAllLines(log, new[]
                {
                    "timestamp:2026-01-03 10:00:00\tlevel:INFO\tcategory:TdsLog\tcomponent:Main\tmessage:Started",
                    "timestamp:2026-01-03 10:00:01\tlevel:INFO\tcategory:TdsLog\tcomponent:Outputs\tmessage:Ready",
                });
                var dialog = (OpenFileDialog)typeof(FormMain).GetField("DlgOpen", Private).GetValue(main);
                using (var timer = new Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        if (!Application.OpenForms.Cast<Form>().Any(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")) return;
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = log;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
                    };
                    timer.Start();
                    typeof(FormMain).GetMethod("openLogToolStripMenuItem_Click", Private).Invoke(main, new object[] { null, EventArgs.Empty });
                }
                var viewer = Application.OpenForms.OfType<be.cyladex.prosoft.forms.FormLogViewer>().Single();
                var device = (Control)typeof(be.cyladex.prosoft.forms.FormLogViewer).GetField("ttLogDevice1", Private).GetValue(viewer);
                var label = (Label)device.GetType().GetField("logModeStatus", Private).GetValue(device);
                CentralUnitTests.WaitFor(() => label.Text == "File loaded", 30);
                var status = label.Text;
                var filters = ((ComboBox)device.GetType().GetField("cmbLevel", Private).GetValue(device)).Enabled;
                viewer.Close();
                File.Delete(log);
                Assert.Equal("File loaded", status);
                Assert.True(filters);
            });
        }
    }
}
