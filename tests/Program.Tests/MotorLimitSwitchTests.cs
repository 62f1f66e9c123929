using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using be.cyladex.cloud;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    // A motor's limit switches (Edit > Outputs > TDS13526, the Limit switches tab).
    public class MotorLimitSwitchTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static void Wait(Task task) { while (!task.IsCompleted) Application.DoEvents(); }

        // The motor editor reads its texts from the entry assembly's resources: the steps run in the
        // program started as its start starts it (Program.Main) in a domain of its own, as
        // MotorCorrectionTests runs it, on its main window's thread once the window is up.
        internal static string InProgram(Func<FormMain, string> steps)
        {
            var file = Path.Combine(Path.GetTempPath(), "motor-" + Guid.NewGuid().ToString("N") + ".nbt5");
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                Wait((Task)main.GetType().GetMethod("SaveNBT", Any).Invoke(main, new object[] { file }));
            });
            var program = typeof(FormMain).Assembly.Location;
            var domain = AppDomain.CreateDomain("Program", null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(program), ConfigurationFile = program + ".config" });
            domain.SetData("steps", steps);
            domain.DoCallBack(Start);
            // The domain stays loaded: after AppDomain.Unload Mono 6.8 crashed in a later file read.
            domain.ExecuteAssembly(program, new[] { file });
            File.Delete(file);
            var error = (string)domain.GetData("error");
            Assert.True(error == null, error);
            return (string)domain.GetData("result");
        }

        private static void Start()
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                if (!(Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible) is FormMain main) || ProsoftWorkspaceContext.Current?.DoipTableManager.DoipTable == null) return;
                timer.Stop();
                try { AppDomain.CurrentDomain.SetData("result", ((Func<FormMain, string>)AppDomain.CurrentDomain.GetData("steps"))(main)); }
                catch (Exception x) { AppDomain.CurrentDomain.SetData("error", x.ToString()); }
                // The program's cloud poll would go on in this domain once its window is gone: it ends first.
                ((CloudAvailabilityService)ProsoftWorkspaceContext.Current.CloudAvailabilityService).Stop();
                CentralUnitTests.WaitFor(() => CentralUnitTests.Field<System.Threading.Thread>(ProsoftWorkspaceContext.Current.CloudAvailabilityService, "runner")?.IsAlive != true);
                // gRPC's exit hook shuts a domain's channels down, but Mono runs this domain's exit
                // handlers in the runner's domain: a channel left open here kept its completion-queue
                // threads, and the runner never exited after its summary. Its connections end first.
                MainWindow.EndConnections();
                Application.ExitThread();
            };
            timer.Start();
        }

        private static FncSelector Selector(Form output, string name) => GuiDialogTests.Field<FncSelector>(GuiDialogTests.Field<MotorDefinition>(output, "motorDefinition1"), name);

        // The item boxes of the motor's selectors.
        private static string Shown(Form output, params string[] selectors) =>
            string.Join("|", selectors.Select(n => GuiDialogTests.Field<ComboBox>(Selector(output, n), "cmbLoad").Text));

        // Edit > Outputs > New TDS13526, output 1 a motor whose selectors are answered.
        internal static void NewMotor(FormMain main, Action<Form> motor)
        {
            using (var list = new FormList(main, 204))
            {
                list.Show();
                FunctionEditingTests.NewModule(list, 206, "FormOutputDef", f =>
                {
                    GuiDialogTests.Field<System.Collections.Generic.SortedList<int, Button>>(f, "mBtnsOutput")[1].PerformClick();
                    ((be.cyladex.nbtfile.doip.TTDevice)f.GetType().GetProperty("ActiveOutput", Any).GetValue(f)).Name = "Blind14";
                    motor(f);
                    DaliSoftTests.Click(f, "btnOK_Click");
                });
            }
        }

        // The motor's editor opened again from Edit > Outputs, read and cancelled.
        private static string Reopened(FormMain main, params string[] selectors)
        {
            string shown = null;
            using (var list = new FormList(main, 204))
            {
                list.Show();
                FunctionEditingTests.EditFirst(list, "FormOutputDef", f =>
                {
                    GuiDialogTests.Field<System.Collections.Generic.SortedList<int, Button>>(f, "mBtnsOutput")[1].PerformClick();
                    shown = Shown(f, selectors);
                    DaliSoftTests.Click(f, "btnCancel_Click");
                });
            }
            return shown;
        }

        // A TDS12117's inputs 1 and 2 as the motor's limit switches 0 % and 100 %: the Limit switches
        // tab lists the inputs and shows them after OK and reopen and after save and reopen; Transmit
        // gives both inputs the motor with the limit switch action (70) and the motor its two inputs;
        // input 1's editor shows the motor's limit switch action.
        [Fact]
        public void TwoInputsAreAMotorsLimitSwitchesThroughSaveAndReopen()
        {
            using (var unit = new CentralUnitStandIn())
            {
                var input = InProgram(main =>
                {
                    string shown = null;
                    CentralUnitTests.Connected(main, connection =>
                    {
                        using (var list = new FormList(main, 203))
                        {
                            list.Show();
                            FunctionEditingTests.NewModule(list, 63, "FormInputDef", f => DaliSoftTests.Click(f, "btnOK_Click"));
                        }
                        var buttons = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values.Single().mButtons.Values.Take(2).ToArray();
                        string picked = null;
                        NewMotor(main, f =>
                        {
                            GuiDialogTests.Field<TabControl>(GuiDialogTests.Field<MotorDefinition>(f, "motorDefinition1"), "tabMotor").SelectedIndex = 2;
                            foreach (var (name, button) in new[] { ("fsLimitSwitchZero", buttons[0]), ("fsLimitSwitchHundred", buttons[1]) })
                            {
                                var loads = GuiDialogTests.Field<ComboBox>(Selector(f, name), "cmbLoad");
                                loads.SelectedIndex = loads.Items.Cast<object>().ToList().FindIndex(x => x is SortItem s && s.GetAdres().Equals(button.Address));
                            }
                            picked = Shown(f, "fsLimitSwitchZero", "fsLimitSwitchHundred");
                        });
                        Assert.Equal(2, picked.Split('|').Count(x => x.Length > 0));
                        Assert.Equal(picked, Reopened(main, "fsLimitSwitchZero", "fsLimitSwitchHundred"));
                        EditingJobTests.SaveAndReopen(main);
                        Assert.Equal(picked, Reopened(main, "fsLimitSwitchZero", "fsLimitSwitchHundred"));
                        CentralUnitTests.ConnectReopened();
                        Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                        using (var list = new FormList(main, 203))
                        {
                            list.Show();
                            var inputs = FanCoilAndSensorTests.ListRows(list, 214);
                            var rows = GuiDialogTests.Field<DataGridView>(list, "dtgList");
                            rows.CurrentCell = rows.Rows[Array.FindIndex(inputs, x => x.Contains("INP 1|"))].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                            using (FunctionEditingTests.Answer("FormInputDef", f =>
                            {
                                var press = GuiDialogTests.Field<be.cyladex.nbtbase.userControls.DualFncSelector>(f, "dualFncSelectorButton").fncSelector1;
                                shown = GuiDialogTests.Field<ComboBox>(press, "cmbLoad").Text + "|" + (int)press.GetTTFncSet().Act + ";" + press.GetTTFncSet().Lvl;
                                DaliSoftTests.Click(f, "btnCancel_Click");
                            }))
                                DaliSoftTests.Click(list, "btnEdit_Click");
                        }
                    });
                    return shown;
                });
                var ini = File.ReadAllText(unit.Local("/cyladex/doip/config/local.ini")).Replace("\r", "").Split('\n');
                Assert.Equal(2, ini.Count(x => x.StartsWith("-;k;6;") && x.Split(';')[5] == "70"));
                Assert.Single(ini, x => x.StartsWith("-;d;28;"));
                Assert.Single(ini, x => x.StartsWith("-;u;28;"));
                // The editor names the motor and keeps its limit switch action (level 0: the 0 % switch);
                // the first commit's motor action provider lists no limit switch action, so the action
                // box itself stays empty.
                Assert.Matches("Blind14\\|70;0$", input);
            }
        }
    }
}
