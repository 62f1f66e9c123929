using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.constants;
using Xunit;

namespace Program.Tests
{
    // The editing jobs of the Extra and Edit menus and the voice assistance, driven from the main
    // window as a user drives them.
    public class EditingJobTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        // While a modal dialog runs, answers the newest open form of the given type (message boxes
        // are closed).
        private static Timer Answer(string formType, Action<Form> answer)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                {
                    if (f.GetType().Name == formType) { timer.Stop(); answer(f); return; }
                    if (f.GetType().Name.Contains("MessageBox")) { f.Close(); return; }
                }
            };
            timer.Start();
            return timer;
        }

        // Extra > Central units: New adds unit 2 to the grid and selects it; the toolbar combo then
        // lists both, and choosing the second makes it the active unit.
        [Fact]
        public void ANewCentralUnitIsListedAndCanBeMadeActive()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                string[] rows = null;
                using (Answer("FormHardware", f =>
                {
                    Field<Button>(f, "btnNew").PerformClick();
                    var grid = Field<DataGridView>(f, "dtgCentralUnits");
                    rows = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value as string).ToArray();
                    Assert.Equal(2, ((CmbObject)grid.SelectedRows[0].Cells[0].Value).Index);
                    f.Close();
                }))
                    Click(main, "tsmCentralUnits_Click");
                Assert.Equal(2, rows.Length);
                Assert.DoesNotContain(null, rows);

                var combo = Field<ToolStripComboBox>(main, "ListCentralUnits");
                Assert.Equal(2, combo.Items.Count);
                combo.SelectedIndex = 1;
                Assert.Equal(2, ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
            });
        }

        // Edit > Functions > new timed function: the editor offers its icons by name.
        [Fact]
        public void TheTimedFunctionEditorNamesItsIcons()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                string[] icons = null;
                using (Answer("FormTwoFnc", f =>
                {
                    icons = Field<ComboBox>(f, "cmbIcon").Items.Cast<object>().Select(x => x.ToString()).ToArray();
                    f.Close();
                }))
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    var combo = Field<ComboBox>(list, "cmbList");
                    combo.SelectedItem = combo.Items.Cast<object>().First(x => x is CmbObject c && c.Index == (int)Functions.TIMFNC);
                    Click(list, "btnNew_Click");
                }
                Assert.Equal(new[] { "Lighting", "Heating", "Cooling", "External" }, icons);
            });
        }

        // Extra > Hierarchic list: a flag stands under the flags node.
        [Fact]
        public void AFlagIsListedInTheHierarchicList()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var flag = manager.CreateFlag(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                flag.Name = "Away";
                manager.AddFlag(flag);
                Click(main, "hierarchiclistToolStripMenuItem_Click");
                var flags = Field<TreeView>(main, "trvList").Nodes.Cast<TreeNode>().Single(n => n.Text == main.RsmText.GetString("LIST_FLAG"));
                var names = flags.Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
                Click(main, "hierarchiclistToolStripMenuItem_Click");
                Assert.Contains(names, n => n.Contains("Away"));
            });
        }
    }
}
