using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using Xunit;

namespace Program.Tests
{
    // A thermostat's Day and Night presets keep what the user set.
    public class ThermostatPresetTests
    {
        // A click on input i's button (its Tag is its position).
        internal static void Input(Form f, int i) =>
            f.GetType().GetMethod("BtnSensor_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                .Invoke(f, new object[] { GuiDialogTests.Field<List<Button>>(f, "mSensorButtons")[i], EventArgs.Empty });

        private static Control Presets(Form f) => GuiDialogTests.Field<Panel>(f, "pnlPresets").Controls[0];

        private static DomainUpDown Preset(Form f, string name) => GuiDialogTests.Field<DomainUpDown>(Presets(f), name);

        private static string Shown(Form f) => Preset(f, "udPresetDay").Text + "|" + Preset(f, "udPresetNight").Text;

        // Edit > Inputs & others > New TDS12311, input 1 a temperature sensor heating relay
        // "Verwarming": Day three steps up from 20 to 21.5, Night typed "17". Both read the same after
        // a switch to input 2 and back, after OK and Edit, and after Save and reopen; the unit gets
        // them in kelvin on the sensor's "o;s" and "c;p" lines.
        [Fact]
        public void AThermostatsDayAndNightPresetsAreKeptAndSent()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var relays = manager.CreateOutputInterface(159, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                relays.mRelays.Values[0].Name = "Verwarming";
                manager.AddOutputInterface(relays);
                var shown = new List<string>();
                Action<FormList> reopen = list => FunctionEditingTests.EditFirst(list, "FormInputDef", f =>
                {
                    Input(f, 0);
                    shown.Add(Shown(f));
                    DaliSoftTests.Click(f, "btnCancel_Click");
                });
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    FunctionEditingTests.NewModule(list, 258, "FormInputDef", f =>
                    {
                        Input(f, 0);
                        ((TTComboBox)GuiDialogTests.Field<ComboBox>(f, "cmbSensorType")).SelectKey((int)TTMemoryMap.SensType.TemperatureSensor);
                        var arrangement = GuiDialogTests.Field<ComboBox>(f, "cmbArrangementH");
                        arrangement.SelectedItem = arrangement.Items.Cast<CmbObject>().First(x => x.Index == 1);
                        MotionAndTimedFunctionTests.Pick(GuiDialogTests.Field<FncSelector>(f, "fncSelH1"), "cmbLoad", "Verwarming");
                        for (int i = 0; i < 3; i++) Preset(f, "udPresetDay").UpButton();
                        Preset(f, "udPresetNight").Text = "17";
                        DaliSoftTests.Click(Presets(f), "udPresetNight_Leave");
                        Input(f, 1);
                        Input(f, 0);
                        shown.Add(Shown(f));
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                    reopen(list);
                }
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                var sent = File.ReadAllText(unit.Local("/cyladex/doip/config/local.ini")).Replace("\r", "").Split('\n');
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    reopen(list);
                }
                Assert.Equal(new[] { "21.5|17", "21.5|17", "21.5|17" }, shown);
                // "o;s": nine settings, then day and night; "c;p": day, standby, night.
                Assert.Contains(sent, x => Regex.IsMatch(x, "^o;s;([^;]*;){9}294.5;290;"));
                Assert.Contains(sent, x => Regex.IsMatch(x, "^c;p;294.5;[^;]*;290;"));
            }));
        }
    }
}
