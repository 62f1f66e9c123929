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

        // A new Domus project saved to a file, then opened the way the start opens a file given as
        // argument (OnLoad → OpenFile).
        [Fact]
        public void ASavedProjectFileOpensAgain()
        {
            MainWindow.Run(form =>
            {
                var file = Path.Combine(Path.GetTempPath(), "project-" + Guid.NewGuid().ToString("N") + ".nbt5");
                form.NewNBT(SystemType.DOMUS, "House");
                // Saved as File > Save saves it, with the project's password (none for a new one).
                var save = (Task)typeof(FormMain).GetMethod("SaveNBT", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { file });
                while (!save.IsCompleted) Application.DoEvents();
                form.NewNBT(SystemType.DOMUS, "Other");

                var open = form.OpenFile(file, true);
                for (int i = 0; i < 400 && !open.IsCompleted; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(25);
                }
                Assert.True(open.IsCompleted);
                Assert.Equal("House", ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.nameKl);
                Assert.Equal(file, form.Filename);
            });
        }
    }
}
