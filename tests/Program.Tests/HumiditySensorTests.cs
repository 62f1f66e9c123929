/*
 * Drives the input editor through reflection to make a module with a temperature sensor and a
 * humidity sensor, each feeding a relay of one relay module. The humidity sensor's day presets are
 * read as the editor shows them, the project is saved and reopened, and the same presets are read
 * again through the editor. A second save and reopen is followed by checks on the data model
 * itself. Field, Click, Input and PickLoad reach the editor's private fields and handlers.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using Xunit;

namespace Program.Tests
{
    // A TDS12311's humidity sensor that switches a relay, made in the input editor, kept
    // through File > Save and reopen.
    public class HumiditySensorTests
    {
        /// <summary>
        /// Public and non-public instance members, so designer-generated private fields and
        /// handlers are found.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// GetField on the runtime type does not return private fields declared on a base class.
        /// </summary>
        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// Passes the i-th button of mSensorButtons as sender, so the handler can tell which sensor
        /// was picked; i = 0 is input 1.
        /// </summary>
        private static void Input(Form f, int i) =>
            f.GetType().GetMethod("BtnSensor_Click", Any).Invoke(f, new object[] { Field<System.Collections.Generic.List<Button>>(f, "mSensorButtons")[i], EventArgs.Empty });

        private static void PickLoad(FncSelector selector, string load)
        {
            var loads = Field<ComboBox>(selector, "cmbLoad");
            // Matches by substring; with no match FindIndex gives -1 and the combo box is left
            // with no selection.
            loads.SelectedIndex = loads.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Contains(load));
        }

        // The day preset's choices as the editor shows them: their count, the highest and the lowest.
        private static string DayPresets(Form f)
        {
            var panel = Field<Panel>(f, "pnlPresets");
            // An empty panel or another control type gives a readable string, so the assert
            // compares values rather than throwing.
            if (panel.Controls.Count == 0 || !(panel.Controls[0] is HumidityPresetControl control)) return "no humidity presets";
            var items = Field<DomainUpDown>(control, "udPresetDay").Items;
            // 101 items from "100 %" to "0 %" give "101: 100 % .. 0 %".
            return items.Count + ": " + items[0] + " .. " + items[items.Count - 1];
        }

        // Edit > Inputs & others > New TDS12311 "Sensor17": input 1 a temperature sensor heating
        // through relay "Verwarming" (Standard Relay), input 2 humidity sensor "Vocht17" switching
        // relay "Ontvochtiger" on. Its presets run from 100 % down to 0 %; after File > Save and
        // reopen the editor shows them again, and a second save and reopen still holds the module
        // with both sensors and the humidity sensor's relay.
        [Fact]
        public void ATDS12311HumiditySensorDrivingARelayIsKeptThroughSaveAndReopen()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var relays = manager.CreateOutputInterface(159, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                relays.mRelays.Values[0].Name = "Verwarming";
                relays.mRelays.Values[1].Name = "Ontvochtiger";
                manager.AddOutputInterface(relays);
                string made = null, reopened = null;
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    FunctionEditingTests.NewModule(list, 258, "FormInputDef", f =>
                    {
                        Field<TextBox>(f, "txbName").Text = "Sensor17";
                        // The Leave handler runs as it would when focus leaves the box.
                        Click(f, "txbName_Leave");
                        Input(f, 0);
                        ((TTComboBox)Field<ComboBox>(f, "cmbSensorType")).SelectKey((int)TTMemoryMap.SensType.TemperatureSensor);
                        var arrangement = Field<ComboBox>(f, "cmbArrangementH");
                        // Picks the arrangement by its CmbObject Index, not by its text.
                        arrangement.SelectedItem = arrangement.Items.Cast<CmbObject>().First(x => x.Index == 1);
                        PickLoad(Field<FncSelector>(f, "fncSelH1"), "Verwarming");
                        Input(f, 1);
                        ((TTComboBox)Field<ComboBox>(f, "cmbSensorType")).SelectKey((int)TTMemoryMap.SensType.HumiditySensor);
                        Field<TextBox>(f, "txbSensorName").Text = "Vocht17";
                        Click(f, "txbSensName_Leave");
                        var output = Field<FncSelector>(f, "fncSelectorSens");
                        ((TTComboBox)Field<ComboBox>(output, "cmbFunction")).SelectKey((int)Functions.REL);
                        PickLoad(output, "Ontvochtiger");
                        // Read before OK, while the humidity sensor is still the editor's current
                        // input.
                        made = DayPresets(f);
                        Click(f, "btnOK_Click");
                    });
                }
                Assert.Equal("101: 100 % .. 0 %", made);
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    // After the reopen, the first module in the list is opened and cancelled,
                    // leaving the table unchanged.
                    FunctionEditingTests.EditFirst(list, "FormInputDef", f =>
                    {
                        // Switches to input 2, the humidity sensor, before its presets are read.
                        Input(f, 1);
                        reopened = DayPresets(f);
                        Click(f, "btnCancel_Click");
                    });
                }
                Assert.Equal(made, reopened);
                EditingJobTests.SaveAndReopen(main);
                var table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                // Single fails unless exactly one input module reports TDS 12311.
                var module = table.InputInterfaces.Values.Single(x => x.GetTDS() == 12311);
                Assert.Equal("Sensor17", module.Name);
                var humidity = module.Sensors.Values.Single(x => x.GetSensType() == (int)Sensors.VOCHT);
                // The sensor types, in their stored order, must read "1,2".
                Assert.Equal("1,2", string.Join(",", module.Sensors.Values.Select(x => x.GetSensType())));
                Assert.Equal("Vocht17", humidity.Name);
                // The null-conditional gives null when no device matches the preset's source
                // address, so the assert fails instead of throwing.
                Assert.Equal("Ontvochtiger", table.GetDevice<TTScreenDevice>(humidity.PresetOutput1.GetSourceAdres())?.Name);
            });
        }
    }
}
