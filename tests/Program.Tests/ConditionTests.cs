using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip.Extensions;
using Xunit;

namespace Program.Tests
{
    // Edit > Functions > Condition, a row on a dimmer and a row on a flag, each with its
    // operator and value, through the editor, the unit and a reopened project.
    public class ConditionTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        // While a modal dialog runs, answers the newest open form of the given type.
        private static Timer Answer(string formType, Action<Form> answer)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == formType);
                if (form != null) { timer.Stop(); answer(form); }
            };
            timer.Start();
            return timer;
        }

        // Shows the Condition type of the function list.
        private static void ShowConditions(FormList list)
        {
            var combo = Field<ComboBox>(list, "cmbList");
            combo.SelectedItem = combo.Items.Cast<object>().First(x => x is CmbObject c && c.Index == (int)Functions.CONDITION);
        }

        // Picks the entry of a box whose text is (or, for a load, holds) the given text.
        private static void Pick(ComboBox box, Func<string, bool> match) => box.SelectedIndex = box.Items.Cast<object>().ToList().FindIndex(x => match(x.ToString()));

        // A row as the editor shows it: condition, operator button and value.
        private static string Shown(FncSelector row) =>
            Field<ComboBox>(row, "cmbAction").Text + "|" + Field<Button>(row, "btnCondition").Text + "|" + Field<ComboBox>(row, "cmbLevel").Text;

        // A TDS13609 whose first dimmer, and a new flag, take the names given.
        internal static void AddDimmerAndFlag(string dimmer, string flag)
        {
            var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
            var module = manager.CreateOutputInterface(204, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
            module.mDimmers.Values[0].Name = dimmer;
            manager.AddOutputInterface(module);
            var added = manager.CreateFlag(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
            added.Name = flag;
            manager.AddFlag(added);
        }

        // Edit > Functions > Condition > New: the top row on the dimmer "Spots" takes the
        // operator after the first (one click on its button) and 40, the next row on the flag
        // "Night" takes OFF; both rows show their condition, operator and value, the unit gets both
        // rows, and the editor shows them again after save and open.
        [Fact]
        public void ADimmerRowAndAFlagRowKeepTheirOperatorsAndValues()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                AddDimmerAndFlag("Spots", "Night");
                // The editor's rows as they stand on screen, top first.
                Func<Form, FncSelector[]> rows = f => Enumerable.Range(1, 5).Select(n => Field<FncSelector>(f, "fncSelector" + n)).OrderBy(x => x.Top).ToArray();
                string[] before = null, after = null;
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    ShowConditions(list);
                    using (Answer("FormCondition", f =>
                    {
                        var row = rows(f);
                        foreach (var (selector, fnc, name) in new[] { (row[0], Functions.DIM, "Spots"), (row[1], Functions.FLAG, "Night") })
                        {
                            ((TTComboBox)Field<ComboBox>(selector, "cmbFunction")).SelectKey((int)fnc);
                            Pick(Field<ComboBox>(selector, "cmbLoad"), x => x.Contains(name));
                        }
                        Click(row[0], "btnCondition_Click");
                        Pick(Field<ComboBox>(row[0], "cmbLevel"), x => x == "40");
                        Pick(Field<ComboBox>(row[1], "cmbLevel"), x => x == "OFF");
                        before = row.Take(2).Select(Shown).ToArray();
                        Click(f, "btnOK_Click");
                    }))
                        Click(list, "btnNew_Click");
                }
                var rowsSet = manager.DoipTable.Conditions.Values.Single().mOutp;
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                var sent = File.ReadAllText(unit.Local("/cyladex/doip/config/local.ini")).Replace("\r", "").Split('\n');
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    ShowConditions(list);
                    using (Answer("FormCondition", f =>
                    {
                        after = rows(f).Take(2).Select(Shown).ToArray();
                        Click(f, "btnCancel_Click");
                    }))
                    {
                        var grid = Field<DataGridView>(list, "dtgList");
                        grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                        Click(list, "btnEdit_Click");
                    }
                }
                // The dimmer's level (condition 1) greater than (operator 1) 40, the flag's state
                // (condition 0) equal to (operator 0) OFF, each with its place and logic line.
                Assert.Equal(new[]
                {
                    "-;c;2;" + rowsSet[0].Centrale + ";" + rowsSet[0].Load + ";1;1;b;40", "c;v;0;0",
                    "-;c;15;" + rowsSet[1].Centrale + ";" + rowsSet[1].Load + ";0;0;b;0", "c;v;1;1",
                }, sent.SkipWhile(x => !x.StartsWith("F;60;")).Skip(1).Take(4));
                // The dimmer's operator is the one after equal; equal is the flag's only one.
                Assert.Equal(new[] { "Level|>|40", "State|=|OFF" }, before);
                Assert.Equal(before, after);
            }));
        }

        // A row on a tunable white's colour temperature (2700 K) keeps its temperature through
        // save and open.
        [Fact]
        public void ATunableWhiteColourTemperatureRowKeepsItsTemperature()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var condition = manager.CreateCondition(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                condition.mOutp[0] = new TTFncSet((byte)Functions.TW, 1, ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr)
                {
                    Condition = ConditionPropertie.TunableWhiteTemperatureColor,
                    ConditionOperator = ConditionalOperator.GREATER_THEN
                };
                condition.mOutp[0].SetTemperatureColor(2700);
                manager.AddCondition(condition);
                EditingJobTests.SaveAndReopen(main);
                var row = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Conditions.Values.Single().mOutp[0];
                Assert.Equal(2700, row.GetTemperatureColor());
            });
        }
    }
}
