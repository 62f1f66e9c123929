using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using Xunit;

namespace Program.Tests
{
    // The TDS12340 P1 meter's inputs offer its meter types and channel lists, and
    // each type pick makes its counters.
    public class P1MeterTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // Edit > Inputs & others > New TDS12340: input 1 offers "No Sensor" and "Consumption" with
        // its four channels. Each type pick makes its input's counters, and a tick (the row selected,
        // then ticked, as a click does) puts a counter in the rooms; "No Sensor" on Injection removes
        // Injection's sensors only. Edit shows the ticks again, Water opens a second time, and
        // Transmit sends every sensor with the module's channel line.
        [Fact]
        public void AP1MetersConsumptionCountersAreMadeAndSent()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                string offered = null, afterNoSensor = null;
                var edited = new List<string>();
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    FunctionEditingTests.NewModule(list, 66, "FormInputDef", f =>
                    {
                        var type = (TTComboBox)GuiDialogTests.Field<ComboBox>(f, "cmbSensorType");
                        var channels = GuiDialogTests.Field<CheckedListBox>(f, "_checkedListP1");
                        ThermostatPresetTests.Input(f, 0);
                        offered = string.Join(",", type.Items.Cast<object>()) + "|" + string.Join(",", channels.Items.Cast<object>());
                        type.SelectKey((int)TTMemoryMap.SensType.PowerSensor);
                        Tick(channels, 1);
                        ThermostatPresetTests.Input(f, 4);
                        type.SelectKey((int)TTMemoryMap.SensType.PowerSensor);
                        ThermostatPresetTests.Input(f, 6);
                        type.SelectKey((int)TTMemoryMap.SensType.P1GasAuxSwitch);
                        Tick(channels, 1);
                        ThermostatPresetTests.Input(f, 8);
                        type.SelectKey((int)TTMemoryMap.SensType.P1WaterAlert);
                        ThermostatPresetTests.Input(f, 4);
                        type.SelectKey((int)TTMemoryMap.SensType.NoSensor);
                        afterNoSensor = Keys(f);
                        type.SelectKey((int)TTMemoryMap.SensType.PowerSensor);
                        ThermostatPresetTests.Input(f, 0);
                        ThermostatPresetTests.Input(f, 8);
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                    FunctionEditingTests.EditFirst(list, "FormInputDef", f =>
                    {
                        foreach (int input in new[] { 0, 6, 8, 8 })
                        {
                            ThermostatPresetTests.Input(f, input);
                            var channels = GuiDialogTests.Field<CheckedListBox>(f, "_checkedListP1");
                            edited.Add(GuiDialogTests.Field<ComboBox>(f, "cmbSensorType").Text + "|" + string.Join(",", channels.CheckedItems.Cast<object>()));
                        }
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                }
                var sensors = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values.Single().Sensors;
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                var sent = File.ReadAllText(unit.Local("/cyladex/doip/config/local.ini")).Replace("\r", "").Split('\n');
                Assert.Equal("No Sensor,Consumption|Consumption RT,Consumption Total,Consumption Quarterly,Consumption Average Monthly Peak", offered);
                Assert.Equal("0,1,2,3,6,7,8,9,10", afterNoSensor);
                Assert.Equal(new[] { "Consumption|Consumption RT,Consumption Total", "Gas|Gas RT,Gas Total", "Water|Water RT", "Water|Water RT" }, edited);
                // Real-time power (9), its total (21), quarterly (23) and monthly peak (24), injection
                // (9, 21), gas (25, 26), water (27, 28) and the L1 current (30).
                Assert.Equal("0:9,1:21,2:23,3:24,4:9,5:21,6:25,7:26,8:27,9:28,10:30", string.Join(",", sensors.Select(x => x.Key + ":" + x.Value.GetSensType())));
                var module = sent.SkipWhile(x => !x.StartsWith("I;66;")).Skip(1).TakeWhile(x => !x.StartsWith("I;")).ToList();
                Assert.Contains(module, x => x.StartsWith("c;s;0;9;1;21;2;23;3;24;4;10;5;22;"));
                foreach (var sensor in sensors)
                    Assert.Contains(module, x => x.StartsWith("+;" + sensor.Key + ";20;" + sensor.Value.Address.mNr + ";1;" + sensor.Value.Name + ";4;" + sensor.Value.GetSensType() + ";"));
            }));
        }

        private static void Tick(CheckedListBox channels, int row)
        {
            channels.SelectedIndex = row;
            channels.SetItemChecked(row, true);
        }

        private static string Keys(Form f) =>
            string.Join(",", ((InputInterface)f.GetType().GetProperty("InputInterface", Any).GetValue(f)).Sensors.Keys);
    }
}
