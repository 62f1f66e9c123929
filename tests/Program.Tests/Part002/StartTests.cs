using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Threading.Tasks;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.constants;
using Xunit;

namespace Program.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowComesUpWithAWorkspace()
        {
            MainWindow.Run(form =>
            {
                Application.DoEvents();
                Assert.True(form.Visible);
                Assert.NotNull(ProsoftWorkspaceContext.Current);
            });
        }

        // Pumps the main window's messages until the task ends, or 10 s have passed.
        private static void Pump(Task task)
        {
            for (int i = 0; i < 400 && !task.IsCompleted; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(25);
            }
            Assert.True(task.IsCompleted);
        }

        // A new Domus project saved to a file, then opened the way the start opens a file given as
        // argument (OnLoad → OpenFile). It holds a fan-coil module, whose ventilation fans the writer
        // lists apart from its fan coils, and an OLED keypad, written with the arrows and interface
        // definitions that ship with the program. (The workspace's file reader opens one file a
        // minute.)
        [Fact]
        public void ASavedProjectFileOpensAgain()
        {
            MainWindow.Run(form =>
            {
                var file = Path.Combine(Path.GetTempPath(), "project-" + Guid.NewGuid().ToString("N") + ".nbt5");
                form.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                // Added as the output editor's OK adds a new module.
                manager.AddOutputInterface(manager.CreateOutputInterface(205, ProsoftWorkspaceContext.Current.ActiveCentralUnit));
                manager.AddInputInterface(manager.CreateInputInterface(48, ProsoftWorkspaceContext.Current.ActiveCentralUnit));
                // Saved as File > Save saves it, with the project's password (none for a new one).
                Pump((Task)typeof(FormMain).GetMethod("SaveNBT", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { file }));
                form.NewNBT(SystemType.DOMUS, "Other");

                Pump(form.OpenFile(file, true));
                Assert.Equal("House", ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.nameKl);
                Assert.Equal(file, form.Filename);
                Assert.Contains(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces.Values, x => x.GetKind() == 205);
                Assert.Contains(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values, x => x.GetKind() == 48);
            });
        }
    }
}
