using System;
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
    // Issue 145: the TDS12340 P1 meter's inputs offer its meter types and channel lists.
    public class P1MeterTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // Edit > Inputs & others > New TDS12340: input 1 offers "No Sensor" and "Consumption" with
        // its four channels; the total and the two tariff counters ticked (each selected, then
        // ticked) and, back on the real-time entry, "Consumption" picked make the meter's sensors,
        // which Edit shows again on the Consumption button and Transmit sends with the module's
        // channel line.
        [Fact]
        public void AP1MetersConsumptionCountersAreMadeAndSent()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                string offered = null, edited = null;
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    FunctionEditingTests.NewModule(list, 66, "FormInputDef", f =>
                    {
                        f.GetType().GetMethod("BtnSensor_Click", Any).Invoke(f, new object[] { GuiDialogTests.Field<List<Button>>(f, "mSensorButtons")[0], EventArgs.Empty });
                        var type = (TTComboBox)GuiDialogTests.Field<ComboBox>(f, "cmbSensorType");
                        var channels = GuiDialogTests.Field<CheckedListBox>(f, "_checkedListP1");
                        offered = string.Join(",", type.Items.Cast<object>()) + "|" + string.Join(",", channels.Items.Cast<object>());
                        for (int i = 1; i < 4; i++)
                        {
                            channels.SelectedIndex = i;
                            channels.SetItemChecked(i, true);
                        }
                        channels.SelectedIndex = 0;
                        type.SelectKey((int)TTMemoryMap.SensType.PowerSensor);
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                    FunctionEditingTests.EditFirst(list, "FormInputDef", f =>
                    {
                        f.GetType().GetMethod("BtnSensor_Click", Any).Invoke(f, new object[] { GuiDialogTests.Field<List<Button>>(f, "mSensorButtons")[0], EventArgs.Empty });
                        var channels = GuiDialogTests.Field<CheckedListBox>(f, "_checkedListP1");
                        edited = GuiDialogTests.Field<ComboBox>(f, "cmbSensorType").Text + "|" + GuiDialogTests.Field<TextBox>(f, "txbSensorName").Text + "|" + string.Join(",", channels.CheckedItems.Cast<object>());
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                }
                var sensors = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values.Single().Sensors;
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                var sent = File.ReadAllText(unit.Local("/cyladex/doip/config/local.ini")).Replace("\r", "").Split('\n');
                Assert.Equal("Consumption|PWR 1|Consumption RT", edited);
                Assert.Equal("No Sensor,Consumption|Consumption RT,Consumption Total,Consumption Quarterly,Consumption Average Monthly Peak", offered);
                // Real-time power (9), its total (21), quarterly (23) and monthly peak (24), and the L1 current (30).
                Assert.Equal("0:9,1:21,2:23,3:24,10:30", string.Join(",", sensors.Select(x => x.Key + ":" + x.Value.GetSensType())));
                var module = sent.SkipWhile(x => !x.StartsWith("I;66;")).Skip(1).TakeWhile(x => !x.StartsWith("I;")).ToList();
                Assert.Contains(module, x => x.StartsWith("c;s;0;9;1;21;2;23;3;24;"));
                foreach (var sensor in sensors)
                    Assert.Contains(module, x => x.StartsWith("+;" + sensor.Key + ";20;" + sensor.Value.Address.mNr + ";1;" + sensor.Value.Name + ";4;" + sensor.Value.GetSensType() + ";"));
            }));
        }
    }
}
