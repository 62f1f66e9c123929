using System;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using Xunit;

namespace Program.Tests
{
    // A light sensor that drives a dimmer is listed, with its lux levels, in a motion
    // function's Light Level and a motor's Sun, and the lux picked is kept.
    public class SunAndLightLevelTests
    {
        private const string Lux = "99.0 lux";

        // Edit > Inputs & others > New TDS12311, input 1 the light sensor "Licht19" whose Light Sensor
        // tab drives the dimmer "Spots".
        internal static void NewLightSensorOnADimmer(FormMain main)
        {
            ConditionTests.AddDimmerAndFlag("Spots", "Night");
            using (var list = new FormList(main, 203))
            {
                list.Show();
                FunctionEditingTests.NewModule(list, 258, "FormInputDef", f =>
                {
                    f.GetType().GetMethod("BtnSensor_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                        .Invoke(f, new object[] { GuiDialogTests.Field<System.Collections.Generic.List<Button>>(f, "mSensorButtons")[0], EventArgs.Empty });
                    ((TTComboBox)GuiDialogTests.Field<ComboBox>(f, "cmbSensorType")).SelectKey((int)TTMemoryMap.SensType.LightSensor);
                    GuiDialogTests.Field<TextBox>(f, "txbSensorName").Text = "Licht19";
                    DaliSoftTests.Click(f, "txbSensName_Leave");
                    var output = GuiDialogTests.Field<FncSelector>(f, "fncSelectorSens");
                    ((TTComboBox)GuiDialogTests.Field<ComboBox>(output, "cmbFunction")).SelectKey((int)Functions.DIM);
                    Pick(output, "cmbLoad", "Spots");
                    DaliSoftTests.Click(f, "btnOK_Click");
                });
            }
        }

        // Picks the entry of a selector's box whose text holds the text.
        private static void Pick(FncSelector selector, string box, string text)
        {
            var combo = GuiDialogTests.Field<ComboBox>(selector, box);
            combo.SelectedIndex = combo.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Contains(text));
        }

        // The sensor and the level a selector shows.
        private static string Shown(FncSelector selector) =>
            GuiDialogTests.Field<ComboBox>(selector, "cmbLoad").Text + "|" + GuiDialogTests.Field<ComboBox>(selector, "cmbLevel").Text;

        private static FncSelector Sun(Form output) =>
            GuiDialogTests.Field<FncSelector>(GuiDialogTests.Field<MotorDefinition>(output, "motorDefinition1"), "fsSun");

        // The motor's Sun as its editor, opened again from Edit > Outputs (the TDS13526's row), shows it.
        private static string SunReopened(FormMain main)
        {
            string shown = null;
            using (var list = new FormList(main, 204))
            {
                list.Show();
                var rows = GuiDialogTests.Field<DataGridView>(list, "dtgList");
                rows.CurrentCell = rows.Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => c.Value?.ToString().Contains("TDS13526") == true))
                    .Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                FunctionGroupTests.Run(list, "btnEdit_Click", "FormOutputDef", f =>
                {
                    GuiDialogTests.Field<System.Collections.Generic.SortedList<int, Button>>(f, "mBtnsOutput")[1].PerformClick();
                    shown = Shown(Sun(f));
                    DaliSoftTests.Click(f, "btnCancel_Click");
                });
            }
            return shown;
        }

        // Edit > Outputs > New TDS13526, output 1 a motor whose Sun is "Licht19" at 99 lux:
        // the Sun tab shows them after OK and reopen and after save and reopen.
        [Fact]
        public void AMotorsSunKeepsALightSensorsLuxThroughSaveAndReopen()
        {
            var shown = MotorLimitSwitchTests.InProgram(main =>
            {
                NewLightSensorOnADimmer(main);
                string picked = null;
                MotorLimitSwitchTests.NewMotor(main, f =>
                {
                    GuiDialogTests.Field<TabControl>(GuiDialogTests.Field<MotorDefinition>(f, "motorDefinition1"), "tabMotor").SelectedIndex = 3;
                    Pick(Sun(f), "cmbLoad", "Licht19");
                    Pick(Sun(f), "cmbLevel", Lux);
                    picked = Shown(Sun(f));
                });
                var reopened = SunReopened(main);
                EditingJobTests.SaveAndReopen(main);
                // The reopened project's sun: the light condition on the lux picked, which Transmit writes.
                var sun = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces.Values.Single(x => x.mMotors.Count > 0).mMotors[1].FunctionSetSun;
                return picked + "/" + reopened + "/" + SunReopened(main) + "/" + (sun.Condition == ConditionPropertie.Light) + ";" + sun.GetLuxValue();
            }).Split('/');
            Assert.Matches("Licht19\\|" + Lux, shown[0]);
            Assert.Equal(shown[0], shown[1]);
            Assert.Equal(shown[0], shown[2]);
            Assert.Equal("True;99", shown[3]);
        }

        // The motion function's Light Level as its editor, opened again from Edit > Functions, shows it.
        private static string LightLevelReopened(FormMain main)
        {
            string shown = null;
            using (var list = new FormList(main, 206))
            {
                list.Show();
                FunctionGroupTests.SelectRow(list, Functions.MTN, "Beweging19");
                FunctionGroupTests.Run(list, "btnEdit_Click", "FormTwoFnc", f =>
                {
                    shown = Shown(GuiDialogTests.Field<FncSelector>(f, "fncsLightSensor"));
                    DaliSoftTests.Click(f, "btnCancel_Click");
                });
            }
            return shown;
        }

        // Edit > Functions > Motion > New "Beweging19" on the dimmer, its Light Level "Licht19"
        // at 99 lux: the editor shows them after OK and reopen and after save and reopen.
        [Fact]
        public void AMotionFunctionsLightLevelKeepsALightSensorsLux()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                NewLightSensorOnADimmer(main);
                string picked = null;
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.MTN, null);
                    FunctionGroupTests.Run(list, "btnNew_Click", "FormTwoFnc", f =>
                    {
                        GuiDialogTests.Field<TextBox>(f, "txbName").Text = "Beweging19";
                        DaliSoftTests.Click(f, "txbName_Leave");
                        var output = GuiDialogTests.Field<FncSelector>(f, "fncSelector2");
                        ((TTComboBox)GuiDialogTests.Field<ComboBox>(output, "cmbFunction")).SelectKey((int)Functions.DIM);
                        Pick(output, "cmbLoad", "Spots");
                        var light = GuiDialogTests.Field<FncSelector>(f, "fncsLightSensor");
                        Pick(light, "cmbLoad", "Licht19");
                        Pick(light, "cmbLevel", Lux);
                        picked = Shown(light);
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                }
                Assert.Matches("Licht19\\|" + Lux, picked);
                Assert.Equal(picked, LightLevelReopened(main));
                EditingJobTests.SaveAndReopen(main);
                Assert.Equal(picked, LightLevelReopened(main));
            });
        }
    }
}
