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
using be.cyladex.nbtfile.doip.Extensions;
using Xunit;

namespace Program.Tests
{
    // A ventilation engine's Output offers the project's fans, and its motion detectors
    // reach the unit.
    public class VentilationEngineOutputTests
    {
        // In a project with a fan module (type 203, one fan named): Functions > Ventilation engine
        // > New, its Output that fan, OK; Edit shows it, and so does Edit after save and open;
        // Transmit sends the engine with the fan (mode 2), its speed line and the binding of each of
        // its three motion detectors, which sets the engine to the detector's level.
        [Fact]
        public void AVentilationEnginesFanIsKeptAndTransmittedWithItsMotionDetectors()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                // The module is made in code, not through a dialog. The second fan (index 1) gets
                // a name that the load box can be searched by.
                var fans = manager.CreateOutputInterface(203, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                var fan = fans.mFans.Values[1];
                fan.Name = "Lucht19B";
                manager.AddOutputInterface(fans);
                // The function box's items joined by commas, then the chosen load's text. The same
                // read is used three times, so the same string must come back after Edit and after
                // reopening.
                Func<Form, string> output = f =>
                {
                    var selector = GuiDialogTests.Field<FncSelector>(f, "fncSelector1");
                    return string.Join(",", GuiDialogTests.Field<ComboBox>(selector, "cmbFunction").Items.Cast<object>()) + "|" + GuiDialogTests.Field<ComboBox>(selector, "cmbLoad").Text;
                };
                string picked = null, reopened = null, opened = null;
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.VENTILATION_ENGINE, null);
                    FunctionGroupTests.Run(list, "btnNew_Click", "FormVentilationEngine", f =>
                    {
                        var selector = GuiDialogTests.Field<FncSelector>(f, "fncSelector1");
                        ((TTComboBox)GuiDialogTests.Field<ComboBox>(selector, "cmbFunction")).SelectKey((int)Functions.VentilationSystemOutput);
                        var loads = GuiDialogTests.Field<ComboBox>(selector, "cmbLoad");
                        // FindIndex gives -1 if the fan is not offered, which leaves no load
                        // selected and makes the pattern check on picked fail.
                        loads.SelectedIndex = loads.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Contains("Lucht19B"));
                        picked = output(f);
                        DaliSoftTests.Click(f, "btnOk_Click");
                    });
                    // Edit before saving shows that the dialog's OK stored the fan in the project
                    // in memory.
                    FunctionEditingTests.EditFirst(list, "FormVentilationEngine", f => { reopened = output(f); DaliSoftTests.Click(f, "btnCancel_Click"); });
                }
                // After the reopen, the project comes from the saved file, so the next Edit checks
                // what was written.
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.VENTILATION_ENGINE, null);
                    FunctionEditingTests.EditFirst(list, "FormVentilationEngine", f => { opened = output(f); DaliSoftTests.Click(f, "btnCancel_Click"); });
                }
                CentralUnitTests.ConnectReopened();
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                var sent = File.ReadAllText(unit.Local("/cyladex/doip/config/local.ini")).Replace("\r", "").Split('\n');
                // The function box offers only None and Ventilation System, and the load text ends
                // with the fan's name.
                Assert.Matches("^None,Ventilation System\\|.*Lucht19B$", picked);
                Assert.Equal(picked, reopened);
                Assert.Equal(picked, opened);
                // The engine's block: the lines after the first line starting "F;18;", up to the
                // next line starting "F;".
                var engine = sent.SkipWhile(x => !x.StartsWith("F;18;")).Skip(1).TakeWhile(x => !x.StartsWith("F;")).ToArray();
                // The fan line carries the fan's Centrale and Load and ends in mode 2; the next
                // check needs the speed line to carry SupportedFanSpeeds as a number.
                Assert.Contains("-;O;19;" + fan.Centrale + ";" + fan.Load + ";2", engine);
                Assert.Contains("c;O;" + (int)fan.SupportedFanSpeeds, engine);
                // Each detector's on, off and back lines set the engine (action 40) to the
                // detector's level; each detector's own output line follows them.
                var ve = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTVentilationEngine>(Functions.VentilationEngine).Single().Value;
                // Every line that addresses the engine contains this part: kind 18, the engine's
                // central unit and its load.
                var at = ";18;" + ve.Address.CentralUnit + ";" + ve.Load + ";";
                // For detectors 1, 2 and 3, in that order: an a line and a b line with the
                // detector's number as level, and an o line with 0. For example, detector 2 gives
                // "-;a" + at + "40;2;0". Equal also checks order and the count of nine.
                Assert.Equal(new[] { 1, 2, 3 }.SelectMany(n => new[] { "-;a" + at + "40;" + n + ";0", "-;o" + at + "40;0;0", "-;b" + at + "40;" + n + ";0" }),
                    engine.Where(x => x.Contains(at)));
                // One output line per detector, three in all.
                Assert.Equal(3, engine.Count(x => x.StartsWith("-;O;12;")));
            }));
        }

        // With a TDS12266 whose input 9 is an air quality sensor: Functions > Ventilation engine
        // > New, "use existing" that sensor, OK: the engine reads it, and no other sensor is added.
        [Fact]
        public void AVentilationEngineOnAnExistingSensorAddsNoSensor()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    FunctionEditingTests.NewModule(list, 160, "FormInputDef", f =>
                    {
                        // Button index 8 is the module's ninth input, the one made an air quality
                        // sensor.
                        f.GetType().GetMethod("BtnSensor_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                            .Invoke(f, new object[] { GuiDialogTests.Field<System.Collections.Generic.List<Button>>(f, "mSensorButtons")[8], EventArgs.Empty });
                        ((TTComboBox)GuiDialogTests.Field<ComboBox>(f, "cmbSensorType")).SelectKey((int)Sensors.AIR_QUALITY_INDICATOR);
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                }
                var table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                // Single requires the module to hold exactly one sensor, the one just defined.
                var sensor = table.InputInterfaces.Values.Single().Sensors.Values.Single();
                // Counted before the engine is made, so the last assertion shows that using an
                // existing sensor adds none.
                var sensors = table.Sensors.Count;
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.VENTILATION_ENGINE, null);
                    FunctionGroupTests.Run(list, "btnNew_Click", "FormVentilationEngine", f =>
                    {
                        GuiDialogTests.Field<RadioButton>(f, "rdbUseExising").Checked = true;
                        var existing = GuiDialogTests.Field<ComboBox>(f, "cmbSensors");
                        // The entry is found by the sensor's address; Single fails unless the
                        // sensor is listed exactly once.
                        existing.SelectedItem = existing.Items.OfType<CmbObjectT<TTSensor>>().Single(x => x.DataObject.Address.Equals(sensor.Address));
                        DaliSoftTests.Click(f, "btnOk_Click");
                    });
                }
                var ve = table.GetFunctionList<TTVentilationEngine>(Functions.VentilationEngine).Single().Value;
                // The engine's air quality source must be that sensor's address.
                Assert.Equal(sensor.Address, ve.AirQualitySensor.GetSourceAdres());
                Assert.Equal(sensors, table.Sensors.Count);
            });
        }
    }
}
