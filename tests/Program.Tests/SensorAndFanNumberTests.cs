using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using Xunit;

namespace Program.Tests
{
    // A climate gateway's zones made beside a TDS12150, and a ventilation system made beside
    // a TDS13522's two fans, each take sensor and fan numbers no other item holds.
    public class SensorAndFanNumberTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        // A TDS12150's temperature sensor, then a CoolMasterNet gateway with zones L1.100 and
        // L1.101; a TDS13611 and a TDS13522, then a ventilation system (New, a TDS13611 relay for
        // each speed, OK) beside the TDS13522's two fans. The sensor zone
        // list shows three sensors and the ventilation system list three rows; the unit is sent one
        // sensor line per number and one fan line per number.
        [Fact]
        public void GatewayZonesAndAVentilationSystemTakeNumbersOfTheirOwn()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                string[] sensors, fans;
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    FunctionEditingTests.NewModule(list, 67, "FormInputDef", f =>
                    {
                        f.GetType().GetMethod("BtnSensor_Click", Any).Invoke(f, new object[] { Field<System.Collections.Generic.List<Button>>(f, "mSensorButtons")[0], EventArgs.Empty });
                        ((be.cyladex.nbtbase.usercontrols.TTComboBox)Field<ComboBox>(f, "cmbSensorType")).SelectKey((int)TTMemoryMap.SensType.TemperatureSensor);
                        Click(f, "btnOK_Click");
                    });
                    FunctionEditingTests.NewModule(list, 256, "FormInputDef", f =>
                    {
                        Field<Control>(f, "txbIpAdres").Text = "10.55.0.20";
                        Click(f, "txbIpAdres_Leave");
                        foreach (var zone in new[] { "L1.100", "L1.101" })
                        {
                            Click(f, "btnAddExternalSensor_Click");
                            Field<Control>(f, "txbDaikinZoneNr").Text = zone;
                            Click(f, "txbDaikinZoneNr_Leave");
                        }
                        Click(f, "btnOK_Click");
                    }, 56);
                    sensors = FanCoilAndSensorTests.ListRows(list, 213);
                }
                using (var list = new FormList(main, 204))
                {
                    list.Show();
                    // A TDS13611 whose outputs are given names: its relays drive the ventilation system.
                    FunctionEditingTests.NewModule(list, 259, "FormOutputDef", f =>
                    {
                        foreach (var load in Field<be.cyladex.nbtbase.forms.gui.OutputLoadList>(f, "normalOutputLoadList").GetOuptItems())
                            Field<TextBox>(load, "txbName0").Text = "Out14 " + load.LoadLabel;
                        Click(f, "btnOK_Click");
                    });
                    FunctionEditingTests.NewModule(list, (int)Interfaces.CEILING_FAN, "FormOutputDef", f => Click(f, "btnOK_Click"));
                }
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FanCoilAndSensorTests.ListRows(list, (int)Functions.VENTILATION_SYS);
                    // New: each speed's selector is given a relay of the module, then OK.
                    FunctionEditingTests.NewModule(list, 0, "FormVentilation", f =>
                    {
                        for (int i = 1; i <= 3; i++)
                            Field<ComboBox>(Field<be.cyladex.nbtbase.usercontrols.FncSelector>(f, "fncSelector" + i), "cmbLoad").SelectedIndex = i - 1;
                        Click(f, "btnOk_Click");
                    });
                    fans = FanCoilAndSensorTests.ListRows(list, (int)Functions.VENTILATION_SYS);
                }
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                var lines = System.IO.File.ReadAllLines(unit.Local("/cyladex/doip/config/local.ini"));
                // "+;index;function;number;unit;name" for a module's item, "F;function;number;unit;name" for a function.
                var sensorNumbers = lines.Where(x => x.StartsWith("+;") && x.Split(';')[2] == "20").Select(x => x.Split(';')[3]).ToList();
                var fanNumbers = lines.Where(x => x.StartsWith("+;") && x.Split(';')[2] == "19").Select(x => x.Split(';')[3])
                    .Concat(lines.Where(x => x.StartsWith("F;19;")).Select(x => x.Split(';')[2])).ToList();
                Assert.True(sensors.Length == 3 && sensorNumbers.Count == 3 && sensorNumbers.Distinct().Count() == 3, "sensor zones " + string.Join(",", sensors) + "; sent " + string.Join(",", sensorNumbers));
                Assert.True(fans.Length == 3 && fanNumbers.Count == 3 && fanNumbers.Distinct().Count() == 3, "ventilation systems " + string.Join(",", fans) + "; sent " + string.Join(",", fanNumbers));
            }));
        }
    }
}
