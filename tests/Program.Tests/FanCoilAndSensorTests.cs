using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using Xunit;

namespace Program.Tests
{
    // A fan coil named in its panel and used by a thermostat, an HVAC module's IR cookie
    // sensor, and a TDS12160's radius LED, each through the main window's lists and editors.
    public class FanCoilAndSensorTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        // Runs a list's New: the kind dialog gets the kind, then the editor is answered.
        private static void NewModule(FormList list, int kind, string editorType, Action<Form> edit)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var top = Application.OpenForms.Cast<Form>().Last();
                if (top is FormSelectInterface select)
                {
                    var tree = Field<TreeView>(select, "trvTypes");
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => (int)n.Tag == kind);
                    select.DialogResult = DialogResult.OK;
                }
                else if (top.GetType().Name == editorType) { timer.Stop(); edit(top); }
            };
            timer.Start();
            Click(list, "btnNew_Click");
            timer.Dispose();
        }

        // Edits the list's first row; the editor is answered as it opens.
        private static void EditFirstRow(FormList list, string editorType, Action<Form> edit)
        {
            var rows = Field<DataGridView>(list, "dtgList");
            rows.CurrentCell = rows.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var top = Application.OpenForms.Cast<Form>().Last();
                if (top.GetType().Name == editorType) { timer.Stop(); edit(top); }
            };
            timer.Start();
            Click(list, "btnEdit_Click");
            timer.Dispose();
        }

        // Shows the list's sub-list with the given code and returns the rows' first two cells.
        internal static string[] ListRows(FormList list, int code)
        {
            var combo = Field<ComboBox>(list, "cmbList");
            combo.SelectedItem = combo.Items.Cast<object>().First(x => x is CmbObject c && c.Index == code);
            return Field<DataGridView>(list, "dtgList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value).ToArray();
        }

        // Edit > Outputs > New TDS13530: the fan coil is named in its panel and listed by
        // name; a TDS12150 thermostat with Arrangement H "Fan Coil Unit" lists it, takes it, is
        // transmitted with it to the unit, and after save and reopen still drives it.
        [Fact]
        public void AFanCoilIsNamedAndDrivenByAThermostatThroughSaveAndReopen()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                string[] fanCoils;
                using (var list = new FormList(main, 204))
                {
                    list.Show();
                    NewModule(list, 205, "FormOutputDef", f =>
                    {
                        Field<TextBox>(Field<Control>(f, "fanCoilDefinition1"), "txbName").Text = "Office coil";
                        Click(f, "btnOK_Click");
                    });
                    fanCoils = ListRows(list, 222);
                }
                Assert.Contains(fanCoils, x => x.EndsWith("|Office coil"));
                var offered = "";
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    NewModule(list, 67, "FormInputDef", f =>
                    {
                        f.GetType().GetMethod("BtnSensor_Click", Any).Invoke(f, new object[] { Field<System.Collections.Generic.List<Button>>(f, "mSensorButtons")[0], EventArgs.Empty });
                        ((be.cyladex.nbtbase.usercontrols.TTComboBox)Field<ComboBox>(f, "cmbSensorType")).SelectKey((int)TTMemoryMap.SensType.TemperatureSensor);
                        var arrangement = Field<ComboBox>(f, "cmbArrangementH");
                        arrangement.SelectedItem = arrangement.Items.Cast<CmbObject>().Last(x => x.Index == 22);
                        var loads = Field<ComboBox>(Field<be.cyladex.nbtbase.usercontrols.FncSelector>(f, "fncSelH1"), "cmbLoad");
                        offered = string.Join(",", loads.Items.Cast<object>());
                        loads.SelectedItem = loads.Items.Cast<object>().FirstOrDefault(x => x.ToString().Contains("Office coil"));
                        Click(f, "btnOK_Click");
                    });
                }
                Assert.Contains("Office coil", offered);
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                var sent = System.IO.File.ReadAllText(unit.Local("/cyladex/doip/config/local.ini"));
                EditingJobTests.SaveAndReopen(main);
                var table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                var fanCoil = table.OutputInterfaces.Values.Single().mFans.Values.Single();
                var sensor = table.InputInterfaces.Values.Single().Sensors.Values.Single();
                Assert.Equal("Office coil", fanCoil.Name);
                Assert.Equal(fanCoil.Address, sensor.HeatingOutput1.GetSourceAdres());
                // The thermostat's heating line on the unit names the fan coil (function 22, unit, load).
                Assert.Contains(";" + (int)Functions.FAN_COIL + ";" + fanCoil.Address.CentralUnit + ";" + fanCoil.Address.mNr, sent.Split('\n').First(x => x.StartsWith("M;h;")));
            }));
        }

        // Edit > Inputs & others > New TDS12160: its Advanced radius LED "Leds med" is shown
        // again by its editor after save and reopen.
        [Fact]
        public void ARadiusSensorKeepsItsLedThroughSaveAndReopen()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                string chosen = null, shown = null;
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    NewModule(list, 65, "FormInputDef", f =>
                    {
                        Field<TextBox>(f, "txbName").Text = "BewegingGang";
                        var led = Field<ComboBox>(f, "cmbRadiusLed");
                        led.SelectedItem = led.Items.Cast<CmbObject>().First(x => x.Index == (int)LedStates.NIGHT_MEDIUM.GetUnderlayingValue());
                        chosen = led.Text;
                        Click(f, "btnOK_Click");
                    });
                }
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    ListRows(list, 211);
                    EditFirstRow(list, "FormInputDef", f =>
                    {
                        shown = Field<ComboBox>(f, "cmbRadiusLed").Text;
                        Click(f, "btnCancel_Click");
                    });
                }
                Assert.False(string.IsNullOrEmpty(chosen));
                Assert.Equal(chosen, shown);
            });
        }
    }
}
