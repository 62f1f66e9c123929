using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Threading.Tasks;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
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
        // argument (OnLoad → OpenFile). It holds a fan module, a fan-coil module (whose ventilation
        // fans the writer lists apart from its fan coils) and input modules whose writers need the
        // arrows and interface definitions that ship with the program (OLED, TFT, Sense, 4/6 Temp,
        // ceiling sensor, ModBus), and a workday clock that switches a local mood. (The
        // workspace's file reader opens one file a minute.)
        [Fact]
        public void ASavedProjectFileOpensAgain()
        {
            MainWindow.Run(form =>
            {
                var file = Path.Combine(Path.GetTempPath(), "project-" + Guid.NewGuid().ToString("N") + ".nbt5");
                form.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                // Added as the output editor's OK adds a new module.
                foreach (var kind in new[] { 203, 205 })
                    manager.AddOutputInterface(manager.CreateOutputInterface(kind, ProsoftWorkspaceContext.Current.ActiveCentralUnit));
                var inputKinds = new[] { 48, 51, 52, 54, 67, 68, 82 };
                foreach (var kind in inputKinds)
                    manager.AddInputInterface(manager.CreateInputInterface(kind, ProsoftWorkspaceContext.Current.ActiveCentralUnit));
                var mood = manager.CreateLocalMood(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                mood.Name = "Evening";
                manager.AddLocalMood(mood);
                var clock = manager.CreateClockLine(ClockTableTypes.LST_WORKD, mood.Centrale, DateTime.Today.AddHours(22));
                clock.mOutput = new TTFncSet(mood.Address.mFnc, mood.Address.mNr, mood.Centrale, Actions.ALL, 0xFF, 0);
                manager.AddClockLine(clock);
                // Saved as File > Save saves it, with the project's password (none for a new one).
                Pump((Task)typeof(FormMain).GetMethod("SaveNBT", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { file }));
                form.NewNBT(SystemType.DOMUS, "Other");

                Pump(form.OpenFile(file, true));
                Assert.Equal("House", ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.nameKl);
                Assert.Equal(file, form.Filename);
                Assert.Equal(new[] { 203, 205 }, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces.Values.Select(x => x.GetKind()).OrderBy(x => x));
                Assert.Equal(inputKinds, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values.Select(x => x.GetKind()).OrderBy(x => x));
                var table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                var reopened = table.ClockLines.Values.Single();
                Assert.Equal(ClockTableTypes.LST_WORKD, reopened.ClockList);
                Assert.Equal(22, reopened.Date.Hour);
                Assert.Equal("Evening", table.GetFunctionList<TTLocalMood>(Functions.LMD, false).Select(x => x.Value).Single(x => x.Address.Equals(reopened.mOutput.GetSourceAdres())).Name);
            });
        }

        // File > Save As onto a name that cannot be written (a folder stands there): the save fails
        // with a message, and the project stays unsaved under its old name, so closing still asks.
        [Fact]
        public void ASaveAsThatFailsLeavesTheProjectUnsaved()
        {
            MainWindow.Run(form =>
            {
                form.NewNBT(SystemType.DOMUS, "House");
                // Changed, as an editor's OK leaves it.
                form.SetSaved(false);
                var name = form.Filename;
                Assert.True(SaveAsOntoAFolder(form));
                Assert.False(form.Saved);
                Assert.Equal(name, form.Filename);
            });
        }

        // A project opened from its file and unchanged, then File > Save As onto a name that cannot
        // be written: the project keeps the name of the file it was opened from.
        [Fact]
        public void ASaveAsThatFailsKeepsTheNameOfASavedProject()
        {
            MainWindow.Run(form =>
            {
                form.NewNBT(SystemType.DOMUS, "House");
                EditingJobTests.SaveAndReopen(form);
                var name = form.Filename;
                Assert.True(form.Saved);
                Assert.True(SaveAsOntoAFolder(form));
                Assert.Equal(name, form.Filename);
            });
        }

        // Runs File > Save As onto a new name where a folder stands; true when the failure's message
        // box was shown.
        private static bool SaveAsOntoAFolder(FormMain form)
        {
            var flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            var dialog = (SaveFileDialog)typeof(FormMain).GetField("DlgSave", flags).GetValue(form);
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".nbt5");
            Directory.CreateDirectory(file);
            var answered = false;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.Cast<Form>().Last();
                    if (f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = file;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
                    }
                    else if (f.GetType().Name.Contains("MessageBox")) { answered = true; f.Close(); }
                };
                timer.Start();
                typeof(FormMain).GetMethod("saveAsToolStripMenuItem_Click", flags).Invoke(form, new object[] { null, EventArgs.Empty });
                for (int i = 0; i < 2400 && !(answered && Application.OpenForms.Count == 1); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(25); }
                Application.DoEvents();
            }
            Directory.Delete(file);
            return answered;
        }

        // The program, started as its start does with a saved project, ends when an exception no handler caught
        // closes its main window from within a dialog: Extra > Licenses > Import of an activation file whose
        // first line has no "/" (tests/LicenceImport clicks it), as File > Exit ends it.
        [Fact]
        public void TheProgramEndsWhenAnExceptionClosesItsMainWindow()
        {
            var file = Path.Combine(Path.GetTempPath(), "project-" + Guid.NewGuid().ToString("N") + ".nbt5");
            var act = Path.ChangeExtension(file, ".act");
            File.WriteAllLines(act, new[] { "no type or code", "0" });
            MainWindow.Run(form =>
            {
                form.NewNBT(SystemType.DOMUS, "House");
                Pump((Task)typeof(FormMain).GetMethod("SaveNBT", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { file }));
            });
            var root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(StartTests).Assembly.Location), "../../../../.."));
            using (var program = Process.Start(new ProcessStartInfo("mono", $"{root}/tests/LicenceImport/bin/Debug/net48/LicenceImport.exe \"{file}\" \"{act}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            }))
            {
                var output = program.StandardOutput.ReadToEndAsync();
                var ended = program.WaitForExit(60000);
                if (!ended) program.Kill();
                Assert.Contains("IndexOutOfRangeException", output.Result);
                Assert.True(ended, "the program runs on without its main window");
            }
        }
    }
}
