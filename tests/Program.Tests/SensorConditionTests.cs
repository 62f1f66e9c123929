using System;
using System.IO;
using System.Linq;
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
    // A Condition function's row takes a sensor (Sensor zone) and its measured value.
    public class SensorConditionTests
    {
        private static T Field<T>(object o, string name) => GuiDialogTests.Field<T>(o, name);

        // Picks the entry of a selector's box whose text holds the text.
        private static void Pick(FncSelector selector, string box, string text) => MotionAndTimedFunctionTests.Pick(selector, box, text);

        // A row as the editor shows it: its function, sensor, condition, operator and value.
        private static string Shown(FncSelector row) => string.Join("|", new[] { "cmbFunction", "cmbLoad", "cmbAction" }
            .Select(x => Field<ComboBox>(row, x).Text.Trim())) + "|" + Field<Button>(row, "btnCondition").Text + "|" + Field<ComboBox>(row, "cmbLevel").Text;

        // A row's function Sensor zone, the sensor, its measured value (or the condition given) greater than the value.
        private static void SensorRow(FncSelector row, string sensor, string value, ConditionPropertie property = ConditionPropertie.MeasuredValue)
        {
            ((TTComboBox)Field<ComboBox>(row, "cmbFunction")).SelectKey((int)Functions.SensorZone);
            Pick(row, "cmbLoad", sensor);
            var condition = Field<ComboBox>(row, "cmbAction");
            condition.SelectedItem = condition.Items.Cast<CmbObject>().First(x => x.Index == (int)property);
            DaliSoftTests.Click(row, "btnCondition_Click");
            var level = Field<ComboBox>(row, "cmbLevel");
            level.SelectedIndex = level.Items.Cast<object>().ToList().FindIndex(x => x.ToString() == value);
        }

        // The editor's rows as they stand on screen, top first.
        private static FncSelector[] Rows(Form f) => Enumerable.Range(1, 5).Select(n => Field<FncSelector>(f, "fncSelector" + n)).OrderBy(x => x.Top).ToArray();

        // Edit > Inputs & others > New TDS12311: input 1 the temperature sensor "Temp17" heating
        // through relay "Verwarming", input 2 the humidity sensor "Vocht17" switching relay "Ontvochtiger".
        private static void NewThermostatAndHumiditySensor(FormMain main)
        {
            var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
            var relays = manager.CreateOutputInterface(159, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
            relays.mRelays.Values[0].Name = "Verwarming";
            relays.mRelays.Values[1].Name = "Ontvochtiger";
            manager.AddOutputInterface(relays);
            Action<Form, int, TTMemoryMap.SensType, string> input = (f, i, type, name) =>
            {
                f.GetType().GetMethod("BtnSensor_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                    .Invoke(f, new object[] { Field<System.Collections.Generic.List<Button>>(f, "mSensorButtons")[i], EventArgs.Empty });
                ((TTComboBox)Field<ComboBox>(f, "cmbSensorType")).SelectKey((int)type);
                Field<TextBox>(f, "txbSensorName").Text = name;
                DaliSoftTests.Click(f, "txbSensName_Leave");
            };
            using (var list = new FormList(main, 203))
            {
                list.Show();
                FunctionEditingTests.NewModule(list, 258, "FormInputDef", f =>
                {
                    input(f, 0, TTMemoryMap.SensType.TemperatureSensor, "Temp17");
                    var arrangement = Field<ComboBox>(f, "cmbArrangementH");
                    arrangement.SelectedItem = arrangement.Items.Cast<CmbObject>().First(x => x.Index == 1);
                    Pick(Field<FncSelector>(f, "fncSelH1"), "cmbLoad", "Verwarming");
                    input(f, 1, TTMemoryMap.SensType.HumiditySensor, "Vocht17");
                    var output = Field<FncSelector>(f, "fncSelectorSens");
                    ((TTComboBox)Field<ComboBox>(output, "cmbFunction")).SelectKey((int)Functions.REL);
                    Pick(output, "cmbLoad", "Ontvochtiger");
                    DaliSoftTests.Click(f, "btnOK_Click");
                });
                list.Close();
            }
        }

        // A thermostat row's fan speed levels, as the level box shows them, are told apart: each
        // speed of "Temp17" has a text of its own.
        [Fact]
        public void AThermostatsFanSpeedsShowTextsOfTheirOwn()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                NewThermostatAndHumiditySensor(main);
                var context = ProsoftWorkspaceContext.Current;
                var table = context.DoipTableManager.DoipTable;
                var sensor = table.InputInterfaces.Values.Single().Sensors.Values.Single(x => x.Name == "Temp17");
                var shown = new[] { FanSpeedControl.LOW, FanSpeedControl.MED, FanSpeedControl.HIGH, FanSpeedControl.MAX }
                    .Select(x => be.cyladex.nbtfile.doip.ActionProvider.ActionProvider.Instance.GetTextForValue(sensor, Actions.TSensorPWMTwo, x, context.TranslationResourceService, table)).ToArray();
                Assert.Equal(shown.Distinct(), shown);
            });
        }

        // Edit > Functions > Condition > New: a Sensor zone row on the thermostat "Temp17"
        // lists its properties, the humidity sensor "Vocht17" and light sensor "Licht19" their
        // measured value, each with its text.
        [Fact]
        public void ASensorRowListsItsPropertiesWithTheirTexts()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                NewThermostatAndHumiditySensor(main);
                SunAndLightLevelTests.NewLightSensorOnADimmer(main);
                var shown = "";
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.CONDITION, null);
                    FunctionGroupTests.Run(list, "btnNew_Click", "FormCondition", f =>
                    {
                        var row = Rows(f)[0];
                        ((TTComboBox)Field<ComboBox>(row, "cmbFunction")).SelectKey((int)Functions.SensorZone);
                        foreach (var sensor in new[] { "Temp17", "Vocht17", "Licht19" })
                        {
                            Pick(row, "cmbLoad", sensor);
                            shown += sensor + ": " + string.Join(",", Field<ComboBox>(row, "cmbAction").Items.Cast<object>()) + "\n";
                        }
                        DaliSoftTests.Click(f, "btnCancel_Click");
                    });
                }
                Assert.Equal("Temp17: State,PRESET,MODE,Temp State,Is manual target,Temp requested\nVocht17: State,PRESET,Temp State,Is manual target\nLicht19: State,PRESET,Temp State,Is manual target\n", shown);
            });
        }

        // Edit > Inputs & others > New TDS12266: input 3 the VOC sensor "VOC-21" switching
        // relay "Ventilator" (the program gives a CO2 sensor no output); a Condition's row on it
        // offers its presets' 0 to 500, and "> 250" is sent as a short of type 107 and shown again
        // after save and open.
        [Fact]
        public void AnAirQualitySensorsRowOffersItsRangeAndKeepsItsValue()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var relays = manager.CreateOutputInterface(159, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                relays.mRelays.Values[0].Name = "Ventilator";
                manager.AddOutputInterface(relays);
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    FunctionEditingTests.NewModule(list, 160, "FormInputDef", f =>
                    {
                        f.GetType().GetMethod("BtnSensor_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                            .Invoke(f, new object[] { Field<System.Collections.Generic.List<Button>>(f, "mSensorButtons")[2], EventArgs.Empty });
                        ((TTComboBox)Field<ComboBox>(f, "cmbSensorType")).SelectKey((int)TTMemoryMap.SensType.VolatileOrganicCompoundSensor);
                        Field<TextBox>(f, "txbSensorName").Text = "VOC-21";
                        DaliSoftTests.Click(f, "txbSensName_Leave");
                        var output = Field<FncSelector>(f, "fncSelectorSens");
                        ((TTComboBox)Field<ComboBox>(output, "cmbFunction")).SelectKey((int)Functions.REL);
                        Pick(output, "cmbLoad", "Ventilator");
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                }
                string made = null, reopened = null;
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.CONDITION, null);
                    FunctionGroupTests.Run(list, "btnNew_Click", "FormCondition", f =>
                    {
                        var row = Rows(f)[0];
                        SensorRow(row, "VOC-21", "250");
                        made = string.Join(",", Field<ComboBox>(row, "cmbLevel").Items.Cast<object>()) + "\n" + Shown(row);
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                }
                var set = manager.DoipTable.Conditions.Values.Single().mOutp[0];
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                var sent = File.ReadAllText(unit.Local("/cyladex/doip/config/local.ini")).Replace("\r", "").Split('\n');
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.CONDITION, null);
                    FunctionEditingTests.EditFirst(list, "FormCondition", f => { reopened = Shown(Rows(f)[0]); DaliSoftTests.Click(f, "btnCancel_Click"); });
                }
                Assert.Matches("^0,1,2,.*,500\nSensor zone\\|\\d+ .*VOC-21\\|.+\\|>\\|250$", made);
                Assert.EndsWith(reopened, made);
                Assert.Contains("-;c;20;" + set.Centrale + ";" + set.Load + ";3;1;s;250;107", sent);
            }));
        }

        // Edit > Functions > Condition > New: the top row on relay "Verwarming" left at
        // the "ON" it shows, the next the thermostat "Temp17"'s "Is manual target" greater than
        // 21.5 °C; the unit gets each row with its value, and the editor shows both after save and open.
        [Fact]
        public void ARelayRowLeftAtOnAndATargetValueRowAreSentWithTheirValues()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                NewThermostatAndHumiditySensor(main);
                string made = null, reopened = null;
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.CONDITION, null);
                    FunctionGroupTests.Run(list, "btnNew_Click", "FormCondition", f =>
                    {
                        var rows = Rows(f);
                        ((TTComboBox)Field<ComboBox>(rows[0], "cmbFunction")).SelectKey((int)Functions.REL);
                        Pick(rows[0], "cmbLoad", "Verwarming");
                        SensorRow(rows[1], "Temp17", "21.5 °C", ConditionPropertie.TargetValue);
                        made = string.Join("\n", rows.Take(2).Select(Shown));
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                }
                var set = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Conditions.Values.Single().mOutp;
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                var sent = File.ReadAllText(unit.Local("/cyladex/doip/config/local.ini")).Replace("\r", "").Split('\n');
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.CONDITION, null);
                    FunctionEditingTests.EditFirst(list, "FormCondition", f => { reopened = string.Join("\n", Rows(f).Take(2).Select(Shown)); DaliSoftTests.Click(f, "btnCancel_Click"); });
                }
                // The relay's state (condition 0) equal to ON (255); the target value (condition 7)
                // greater than a float of the temperature type (1), under the thermostat's 17.
                Assert.Equal(new[] { "-;c;1;" + set[0].Centrale + ";" + set[0].Load + ";0;0;b;255", "-;c;17;" + set[1].Centrale + ";" + set[1].Load + ";7;1;f;21.5;1" },
                    sent.SkipWhile(x => !x.StartsWith("F;60;")).Where(x => x.StartsWith("-;c;")).Take(2));
                Assert.Matches("^Relay\\|\\d+ .*Verwarming\\|State\\|=\\|ON\nSensor zone\\|\\d+ .*Temp17\\|Is manual target\\|>\\|21.5 °C$", made);
                Assert.Equal(made, reopened);
            }));
        }

        // Edit > Functions > Condition > New: the top row's function Sensor zone, the light
        // sensor "Licht19" (driving the dimmer "Spots"), its measured value greater than 99 lux;
        // the next rows the thermostat "Temp17" greater than 21.5 °C and the humidity sensor
        // "Vocht17" greater than 55 %; a new Process function's check on the thermostat and a new
        // If-then-else whose If is that condition; the unit gets the rows with their values, and
        // the editors show them again after save and open.
        [Fact]
        public void ConditionRowsOnSensorsKeepTheirValuesAndAreSent()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                NewThermostatAndHumiditySensor(main);
                SunAndLightLevelTests.NewLightSensorOnADimmer(main);
                string made = null, reopened = null;
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.CONDITION, null);
                    FunctionGroupTests.Run(list, "btnNew_Click", "FormCondition", f =>
                    {
                        Field<TextBox>(f, "txbName").Text = "Warm";
                        DaliSoftTests.Click(f, "txbName_Leave");
                        var rows = Rows(f);
                        foreach (var (row, sensor, value) in new[] { (rows[0], "Licht19", "99.0 lux"), (rows[1], "Temp17", "21.5 °C"), (rows[2], "Vocht17", "55") })
                            SensorRow(row, sensor, value);
                        made = string.Join("\n", rows.Take(3).Select(Shown));
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                    // A new Process function's check on the thermostat, a new If-then-else whose If is "Warm".
                    FunctionGroupTests.SelectRow(list, Functions.PROCESFNC, null);
                    FunctionGroupTests.Run(list, "btnNew_Click", "FormTwoFnc", f =>
                    {
                        SensorRow(Field<FncSelector>(f, "fncSelector1"), "Temp17", "21.5 °C");
                        made += "\n" + Shown(Field<FncSelector>(f, "fncSelector1"));
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                    FunctionGroupTests.SelectRow(list, Functions.IF_ELSE, null);
                    FunctionGroupTests.Run(list, "btnNew_Click", "FormTwoFnc", f =>
                    {
                        Pick(Field<FncSelector>(f, "fncSelector1"), "cmbLoad", "Warm");
                        made += "\n" + Shown(Field<FncSelector>(f, "fncSelector1"));
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                }
                var set = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Conditions.Values.Single().mOutp;
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                var sent = File.ReadAllText(unit.Local("/cyladex/doip/config/local.ini")).Replace("\r", "").Split('\n');
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.CONDITION, null);
                    var grid = Field<DataGridView>(list, "dtgList");
                    grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    FunctionGroupTests.Run(list, "btnEdit_Click", "FormCondition", f =>
                    {
                        reopened = string.Join("\n", Rows(f).Take(3).Select(Shown));
                        DaliSoftTests.Click(f, "btnCancel_Click");
                    });
                    foreach (var function in new[] { Functions.PROCESFNC, Functions.IF_ELSE })
                    {
                        FunctionGroupTests.SelectRow(list, function, null);
                        FunctionEditingTests.EditFirst(list, "FormTwoFnc", f => { reopened += "\n" + Shown(Field<FncSelector>(f, "fncSelector1")); DaliSoftTests.Click(f, "btnCancel_Click"); });
                    }
                }
                Assert.Matches("^Sensor zone\\|\\d+ .*Licht19\\|.+\\|>\\|99.0 lux\nSensor zone\\|\\d+ .*Temp17\\|.+\\|>\\|21.5 °C\nSensor zone\\|\\d+ .*Vocht17\\|.+\\|>\\|55\nSensor zone\\|\\d+ .*Temp17\\|.+\\|>\\|21.5 °C\nCondition\\|\\d+ .*Warm\\|.*$", made);
                Assert.Equal(made, reopened);
                // Each sensor's measured value (condition 3) greater than (operator 1) its value: the
                // lux a float of the light type (4), the temperature a float of type 1, the humidity
                // a short of type 2: the writer's sensor branch.
                Assert.Equal(new[] { "f;99;4", "f;21.5;1", "s;55;2" }.Select((x, i) => "-;c;20;" + set[i].Centrale + ";" + set[i].Load + ";3;1;" + x),
                    sent.SkipWhile(x => !x.StartsWith("F;60;")).Where(x => x.StartsWith("-;c;")).Take(3));
                // The Process function's check as the condition's temperature row; the If-then-else's If the condition (function 60).
                Assert.Equal("-;c;20;" + set[1].Centrale + ";" + set[1].Load + ";3;1;f;21.5;1", sent.SkipWhile(x => !x.StartsWith("F;3;")).ElementAt(1));
                Assert.StartsWith("-;c;60;", sent.SkipWhile(x => !x.StartsWith("F;4;")).First(x => x.StartsWith("-;c;")));
            }));
        }
    }
}
