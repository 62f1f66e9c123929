using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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
    // A TDS12266's inputs offer the sensors its buttons show, and "Pulse" on a TDS12117's
    // input makes a power sensor that can switch a relay; both kept through File > Save and reopen
    // and transmitted.
    public class AirQualityAndPowerSensorTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static void Press(Form f, string buttons, string handler, int i) =>
            f.GetType().GetMethod(handler, Any).Invoke(f, new object[] { GuiDialogTests.Field<List<Button>>(f, buttons)[i], EventArgs.Empty });

        private static TTComboBox SensorType(Form f) => (TTComboBox)GuiDialogTests.Field<ComboBox>(f, "cmbSensorType");

        private static string[] Transmit(FormMain main, CentralUnitStandIn unit)
        {
            Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
            return File.ReadAllText(unit.Local("/cyladex/doip/config/local.ini")).Replace("\r", "").Split('\n');
        }

        // Edit > Inputs & others > New TDS12266: each of its nine sensor buttons offers "No
        // Sensor" and the sensor its icon shows; input 3 is made a VOC sensor and input 4 a CO2
        // sensor. Both are transmitted, kept through File > Save and reopen, and transmitted again
        // as before.
        [Fact]
        public void ATDS12266OffersItsSensorsAndKeepsItsVocAndCo2Sensors()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                var offered = new List<string>();
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    FunctionEditingTests.NewModule(list, 160, "FormInputDef", f =>
                    {
                        for (int i = 0; i < 9; i++)
                        {
                            Press(f, "mSensorButtons", "BtnSensor_Click", i);
                            offered.Add(string.Join("+", SensorType(f).Items.Cast<CmbObject>().Select(x => x.Index)));
                        }
                        Press(f, "mSensorButtons", "BtnSensor_Click", 2);
                        SensorType(f).SelectKey((int)TTMemoryMap.SensType.VolatileOrganicCompoundSensor);
                        Press(f, "mSensorButtons", "BtnSensor_Click", 3);
                        SensorType(f).SelectKey((int)TTMemoryMap.SensType.Co2Sensor);
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                }
                // Temperature, humidity, VOC, CO2, pressure, PM ultra-fine, fine, gross, air quality.
                Assert.Equal("0+1,0+2,0+107,0+40,0+44,0+41,0+42,0+43,0+50", string.Join(",", offered));
                var before = Transmit(main, unit);
                EditingJobTests.SaveAndReopen(main);
                var module = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values.Single();
                Assert.Equal("107,40", string.Join(",", module.Sensors.Values.Select(x => x.GetSensType())));
                CentralUnitTests.ConnectReopened();
                var after = Transmit(main, unit);
                foreach (var sensor in module.Sensors.Values)
                    Assert.Contains(before, x => x.StartsWith("+;") && x.Split(';')[3] == sensor.Address.mNr.ToString() && x.Contains(";" + sensor.Name + ";"));
                Assert.Equal(before, after);
            }));
        }

        // Edit > Inputs & others > New TDS12117: input 1's "Pulse" makes it a power sensor,
        // which switches relay "Boiler" between two presets; input 2's "Pulse" is taken back with
        // "Use as digital input", which gives the input its button again. The power sensor is
        // transmitted, kept through File > Save and reopen, and transmitted again as before.
        [Fact]
        public void APulseInputBecomesAPowerSensorSwitchingARelayThroughSaveAndReopen()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var relays = manager.CreateOutputInterface(159, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                relays.mRelays.Values[0].Name = "Boiler";
                manager.AddOutputInterface(relays);
                string made = null, presets = null, button = null;
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    FunctionEditingTests.NewModule(list, 63, "FormInputDef", f =>
                    {
                        var pulse = GuiDialogTests.Field<CheckBox>(GuiDialogTests.Field<Control>(f, "inputDescription"), "chbPulse");
                        Press(f, "mSwitchButtons", "BtnSwitch_Click", 1);
                        pulse.Checked = true;
                        SensorType(f).SelectedIndex = 0;
                        button = f.GetType().GetProperty("InputInterface", Any).GetValue(f) is InputInterface m ? (m.GetButtonForKey(1) != null) + "" : "no module";
                        Press(f, "mSwitchButtons", "BtnSwitch_Click", 0);
                        pulse.Checked = true;
                        made = SensorType(f).SelectedKey + "";
                        var output = GuiDialogTests.Field<FncSelector>(f, "fncSelectorSens");
                        ((TTComboBox)GuiDialogTests.Field<ComboBox>(output, "cmbFunction")).SelectKey((int)Functions.REL);
                        var loads = GuiDialogTests.Field<ComboBox>(output, "cmbLoad");
                        loads.SelectedIndex = loads.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Contains("Boiler"));
                        var control = GuiDialogTests.Field<Panel>(f, "pnlPresets").Controls.OfType<PulseCounterPresetControl>().SingleOrDefault();
                        if (control != null)
                        {
                            var day = GuiDialogTests.Field<DomainUpDown>(control, "udPresetDay");
                            var night = GuiDialogTests.Field<DomainUpDown>(control, "udPresetNight");
                            day.SelectedItem = day.Items.Cast<DudObject>().FirstOrDefault(x => x.getRealValue() == 2500);
                            night.SelectedItem = night.Items.Cast<DudObject>().FirstOrDefault(x => x.getRealValue() == 800);
                            presets = day.Items.Count + ": " + day.Text + ", " + night.Text;
                        }
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                }
                Assert.Equal((int)TTMemoryMap.SensType.PowerSensor + "", made);
                Assert.Equal("True", button);
                Assert.Equal("18001: 2500 kWh, 800 kWh", presets);
                var before = Transmit(main, unit);
                EditingJobTests.SaveAndReopen(main);
                var table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                var sensor = table.InputInterfaces.Values.Single().Sensors.Values.Single(x => x.GetSensType() == 9);
                Assert.Equal("9: 2500, 800", sensor.GetSensType() + ": " + sensor.GetDay() + ", " + sensor.GetNight());
                Assert.Equal("Boiler", table.GetDevice<TTScreenDevice>(sensor.PresetOutput1.GetSourceAdres())?.Name);
                CentralUnitTests.ConnectReopened();
                var after = Transmit(main, unit);
                Assert.Contains(before, x => x.StartsWith("+;") && x.Split(';')[2] == "17" && x.Split(';')[3] == sensor.Address.mNr.ToString());
                Assert.Equal(before, after);
            }));
        }

        // The time base, total unit, pulses per unit and total preview the Pulse tab shows.
        private static string PulseTab(Form f) =>
            ((CmbObject)GuiDialogTests.Field<ComboBox>(f, "cmbRealTimeBase").SelectedItem)?.Index + " " +
            GuiDialogTests.Field<TextBox>(f, "txbTotalUnit").Text + " " + GuiDialogTests.Field<TextBox>(f, "txbPulsesPerUnit").Text + " " +
            GuiDialogTests.Field<Label>(f, "lblPulseMax2").Text;

        // Edit > Inputs & others > New TDS12117: input 1's "Pulse" makes a power sensor
        // whose Pulse tab offers the four real-time bases and shows its total unit; a time base of
        // minutes, unit "Wh" and 500 pulses per unit typed in and left are kept through OK and
        // reopen, and the time base and pulses through File > Save and reopen (where the reader
        // gives a power sensor "kWh"); each opening shows the total preview.
        [Fact]
        public void APowerSensorsPulseTabKeepsItsTimeBaseUnitAndPulsesPerUnit()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                string offered = null, shown = null, reopened = null, saved = null;
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    FunctionEditingTests.NewModule(list, 63, "FormInputDef", f =>
                    {
                        Press(f, "mSwitchButtons", "BtnSwitch_Click", 0);
                        GuiDialogTests.Field<CheckBox>(GuiDialogTests.Field<Control>(f, "inputDescription"), "chbPulse").Checked = true;
                        var bases = GuiDialogTests.Field<ComboBox>(f, "cmbRealTimeBase");
                        offered = string.Join(",", bases.Items.Cast<CmbObject>().Select(x => x.Index));
                        shown = PulseTab(f);
                        bases.SelectedItem = bases.Items.Cast<CmbObject>().FirstOrDefault(x => x.Index == (int)TimeBase.Minute);
                        GuiDialogTests.Field<TextBox>(f, "txbTotalUnit").Text = "Wh";
                        DaliSoftTests.Click(f, "txbTotalUnit_Leave");
                        GuiDialogTests.Field<TextBox>(f, "txbPulsesPerUnit").Text = "500";
                        DaliSoftTests.Click(f, "txbPulsesPerUnit_Leave");
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                    FunctionEditingTests.EditFirst(list, "FormInputDef", f => { reopened = PulseTab(f); DaliSoftTests.Click(f, "btnOK_Click"); });
                }
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    FunctionEditingTests.EditFirst(list, "FormInputDef", f => { saved = PulseTab(f); DaliSoftTests.Click(f, "btnOK_Click"); });
                }
                Assert.Equal("1,2,3,4", offered);
                Assert.Equal("3 kWh 1000 999kWh", shown);
                Assert.Equal("2 Wh 500 9999Wh", reopened);
                Assert.Equal("2 kWh 500 999kWh", saved);
            });
        }
    }
}
