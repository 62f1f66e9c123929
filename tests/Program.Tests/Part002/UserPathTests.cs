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
                bool clicked = false, leftOpen = false;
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
                            // Clicked after this tick, so the timer goes on to answer the name dialog.
                            start.BeginInvoke((Action)((Button)typeof(FormOpen).GetField("btnNewDomus", Private).GetValue(start)).PerformClick);
                            return;
                        }
                        // Still open after the click: closed here so the test ends.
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
                Assert.True(main.Enabled);
            });
        }

        // File > Restore project opens the file dialog in the RESTORE folder, the one backups are written to.
        [Fact]
        public void RestoreProjectOpensInTheRestoreFolder()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var dialog = (OpenFileDialog)typeof(FormMain).GetField("DlgOpen", Private).GetValue(main);
                string shown = null;
                using (var timer = new Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm");
                        if (form == null) return;
                        timer.Stop();
                        shown = dialog.InitialDirectory;
                        form.Close();
                    };
                    timer.Start();
                    typeof(FormMain).GetMethod("openAutoSaveFile_Click", Private).Invoke(main, new object[] { null, EventArgs.Empty });
                    for (int i = 0; i < 200 && shown == null; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(25);
                    }
                }
                Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "CYLADEX", "PROSOFT", "RESTORE"), shown);
            });
        }
    }
}
