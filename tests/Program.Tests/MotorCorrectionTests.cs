using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using be.cyladex.cloud;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    // The motor editor, driven from the program's own start and main window. It reads its texts from
    // the entry assembly's resources, so the program runs as its start runs it (Program.Main) in a
    // domain of its own, whose entry assembly it is.
    public class MotorCorrectionTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        private static object Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, Any).Invoke(o, args);

        private static void Wait(Task task) { while (!task.IsCompleted) Application.DoEvents(); }

        // Edit > Outputs > New > TDS13526, output 2, run time 60 s (a maximum correction of 24 s):
        // 2 and 5 typed into the seconds of the 0 % correction leave the dialog working, and after
        // OK, save and a fresh start the correction is at most 24 s.
        [Fact]
        public void ACorrectionTypedPastItsMaximumLeavesTheDialogWorking()
        {
            var file = Path.Combine(Path.GetTempPath(), "motor-" + Guid.NewGuid().ToString("N") + ".nbt5");
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                Wait((Task)Call(main, "SaveNBT", file));
            });
            var program = typeof(FormMain).Assembly.Location;
            var domain = AppDomain.CreateDomain("Program", null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(program), ConfigurationFile = program + ".config" });
            domain.SetData("file", file);
            domain.DoCallBack(Steps);
            // The domain stays loaded: after AppDomain.Unload Mono 6.8 crashed in a later file read.
            domain.ExecuteAssembly(program, new[] { file });
            var error = domain.GetData("error");
            Assert.Null(error);
            MainWindow.Run(main =>
            {
                // The workspace's reader opens one file a minute; its clock is set back around this open.
                var reader = Field<object>(ProsoftWorkspaceContext.Current, "_fileReader");
                reader.GetType().GetField("timestamp", Any).SetValue(reader, DateTime.MinValue);
                Wait(main.OpenFile(file, true));
                reader.GetType().GetField("timestamp", Any).SetValue(reader, DateTime.MinValue);
                var motor = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces.Values.Single().mMotors[1];
                Assert.InRange(motor.CorrectionZero, 0, 24);
            });
            File.Delete(file);
        }

        // Runs in the program's domain on its thread: each step once its window is up. An exception that
        // leaves a window's handler is kept for the test (and the program goes on to its end).
        private static void Steps()
        {
            Application.ThreadException += (s, e) => AppDomain.CurrentDomain.SetData("error", e.Exception.ToString());
            var step = 0;
            Task saved = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (step == 0 && top is FormMain main && ProsoftWorkspaceContext.Current?.DoipTableManager.DoipTable != null)
                    main.BeginInvoke((Action)(() => { step++; Call(main, "outputsToolStripMenuItem_Click", null, EventArgs.Empty); }));
                else if (step == 1 && top is FormList list)
                    list.BeginInvoke((Action)(() => { step++; Call(list, "btnNew_Click", null, EventArgs.Empty); }));
                else if (step == 2 && top is FormSelectInterface select)
                {
                    var tree = Field<TreeView>(select, "trvTypes");
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => (int)n.Tag == 206);
                    select.DialogResult = DialogResult.OK;
                    step++;
                }
                else if (step == 3 && top is FormOutputDef output)
                {
                    step++;
                    Field<SortedList<int, Button>>(output, "mBtnsOutput")[1].PerformClick();
                    var motor = Field<MotorDefinition>(output, "motorDefinition1");
                    var runtime = Field<DateTimePicker>(motor, "dtpRuntimeUp");
                    runtime.Value = runtime.Value.Date.AddSeconds(60);
                    Field<TabControl>(motor, "tabMotor").SelectedIndex = 1;
                    // The seconds (Right to the third part), then 2 and 5, as the window system hands the keys to the box.
                    var zero = Field<DateTimePicker>(motor, "dtpCorrectionZero");
                    zero.Focus();
                    try
                    {
                        foreach (var key in new[] { (0x0100, Keys.Right), (0x0100, Keys.Right), (0x0100, Keys.Right), (0x0102, (Keys)'2'), (0x0102, (Keys)'5') })
                            Call(zero, "WndProc", Message.Create(zero.Handle, key.Item1, (IntPtr)key.Item2, IntPtr.Zero));
                    }
                    catch (TargetInvocationException x) { AppDomain.CurrentDomain.SetData("error", x.InnerException.ToString()); }
                }
                else if (step == 4 && top is FormOutputDef output2)
                    output2.BeginInvoke((Action)(() => { step++; Call(output2, "btnOK_Click", null, EventArgs.Empty); }));
                else if (step == 5 && top is FormList list2) { step++; list2.Close(); }
                else if (step == 6 && top is FormMain main2) { step++; saved = (Task)Call(main2, "SaveNBT", AppDomain.CurrentDomain.GetData("file")); }
                // The program's cloud poll would go on in this domain once its window is gone: it ends first.
                else if (step == 7 && saved.IsCompleted) { step++; ((CloudAvailabilityService)ProsoftWorkspaceContext.Current.CloudAvailabilityService).Stop(); }
                else if (step == 8 && Field<System.Threading.Thread>(ProsoftWorkspaceContext.Current.CloudAvailabilityService, "runner")?.IsAlive != true) { timer.Stop(); Application.ExitThread(); }
            };
            timer.Start();
        }
    }
}
