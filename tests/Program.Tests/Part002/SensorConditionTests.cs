using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    // Issue 128: a Condition function's row takes a sensor (Sensor zone) and its measured value.
    public class SensorConditionTests
    {
        private static T Field<T>(object o, string name) => GuiDialogTests.Field<T>(o, name);

        // Picks the entry of a selector's box whose text holds the text.
        private static void Pick(FncSelector selector, string box, string text)
        {
            var combo = Field<ComboBox>(selector, box);
            combo.SelectedIndex = combo.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Contains(text));
        }

        // A row as the editor shows it: its function, sensor, condition, operator and value.
        private static string Shown(FncSelector row) => string.Join("|", new[] { "cmbFunction", "cmbLoad", "cmbAction" }
            .Select(x => Field<ComboBox>(row, x).Text.Trim())) + "|" + Field<Button>(row, "btnCondition").Text + "|" + Field<ComboBox>(row, "cmbLevel").Text;

        // The editor's top row, as it stands on screen.
        private static FncSelector TopRow(Form f) => Enumerable.Range(1, 5).Select(n => Field<FncSelector>(f, "fncSelector" + n)).OrderBy(x => x.Top).First();

        // B4: Edit > Functions > Condition > New: the top row's function Sensor zone, the light
        // sensor "Licht19" (driving the dimmer "Spots"), its measured value greater than 99 lux;
        // the unit gets the row with its lux, and the editor shows it again after save and open.
        [Fact]
        public void AConditionRowOnALightSensorKeepsItsLuxAndIsSent()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                SunAndLightLevelTests.NewLightSensorOnADimmer(main);
                string made = null, reopened = null;
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.CONDITION, null);
                    FunctionGroupTests.Run(list, "btnNew_Click", "FormCondition", f =>
                    {
                        var row = TopRow(f);
                        ((TTComboBox)Field<ComboBox>(row, "cmbFunction")).SelectKey((int)Functions.SensorZone);
                        Pick(row, "cmbLoad", "Licht19");
                        var condition = Field<ComboBox>(row, "cmbAction");
                        condition.SelectedItem = condition.Items.Cast<CmbObject>().First(x => x.Index == (int)ConditionPropertie.MeasuredValue);
                        DaliSoftTests.Click(row, "btnCondition_Click");
                        Pick(row, "cmbLevel", "99.0 lux");
                        made = Shown(row);
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                }
                var set = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Conditions.Values.Single().mOutp[0];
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
                        reopened = Shown(TopRow(f));
                        DaliSoftTests.Click(f, "btnCancel_Click");
                    });
                }
                Assert.Matches("^Sensor zone\\|\\d+ +Licht19\\|.+\\|>\\|99.0 lux$", made);
                Assert.Equal(made, reopened);
                // The sensor's measured value (condition 3) greater than (operator 1) the lux, a
                // float of the light type (4): the writer's sensor branch.
                Assert.Equal("-;c;20;" + set.Centrale + ";" + set.Load + ";3;1;f;99;4", sent.SkipWhile(x => !x.StartsWith("F;60;")).ElementAt(1));
            }));
        }
    }
}
