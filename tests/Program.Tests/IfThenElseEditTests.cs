/*
 * Checks that an if-then-else function saved with an empty If takes a condition when edited later.
 * With a connected central unit, the test adds a condition, creates the function through the
 * list's New and sets its If through Edit. It saves and reopens the project and reads the If row
 * again. It then transmits and looks for the condition in the local.ini file the unit received.
 * The editor's private controls and click handlers are reached by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    // Edit > Functions > If-then-else on an item saved without an If.
    public class IfThenElseEditTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        /// <summary>
        /// Calls a click handler directly with a null sender and empty arguments, as the event
        /// would.
        /// </summary>
        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        // The editor's If row: its kind, whether the kind box is enabled, the kinds offered, the
        // items listed and the item shown.
        private static string IfRow(Form f)
        {
            // Joins five parts with "|". For example, "Condition|False|Condition| 01  Voorw15A|"
            // reads: kind Condition, kind box disabled, Condition the only kind offered, one item
            // listed, and no item shown.
            var row = Field<FncSelector>(f, "fncSelector1");
            var kind = Field<ComboBox>(row, "cmbFunction");
            var items = Field<ComboBox>(row, "cmbLoad");
            return string.Join("|", kind.Text, kind.Enabled, string.Join(",", kind.Items.Cast<object>()), string.Join(",", items.Items.Cast<object>()), items.Text);
        }

        // With the condition "Voorw15A": If-then-else > New, OK with the If left empty; Edit shows
        // the If row as New does and takes the condition; after save and open Edit shows it, and
        // Transmit sends it to the unit.
        [Fact]
        public void AnIfThenElseSavedWithoutAnIfTakesAConditionOnEdit()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                // The condition belongs to the active central unit, so the If row lists it.
                var condition = manager.CreateCondition(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                condition.Name = "Voorw15A";
                manager.AddCondition(condition);
                string onNew = null, onEdit = null, reopened = null;
                // The same number opens the list again after the reopen.
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.IF_ELSE, null);
                    FunctionGroupTests.Run(list, "btnNew_Click", "FormTwoFnc", f => { onNew = IfRow(f); Click(f, "btnOK_Click"); });
                    FunctionEditingTests.EditFirst(list, "FormTwoFnc", f =>
                    {
                        onEdit = IfRow(f);
                        var items = Field<ComboBox>(Field<FncSelector>(f, "fncSelector1"), "cmbLoad");
                        // Chooses the item whose text contains the condition's name. If no item
                        // matches, FindIndex gives -1, which leaves nothing selected.
                        items.SelectedIndex = items.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Contains("Voorw15A"));
                        Click(f, "btnOK_Click");
                    });
                }
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.IF_ELSE, null);
                    // Cancel, so that reading the row does not change the saved function.
                    FunctionEditingTests.EditFirst(list, "FormTwoFnc", f => { reopened = IfRow(f); Click(f, "btnCancel_Click"); });
                }
                // Connects again after the reopen, before the project is transmitted.
                CentralUnitTests.ConnectReopened();
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                // Line ends are normalised so that each entry is one array element.
                var ini = File.ReadAllText(unit.Local("/cyladex/doip/config/local.ini")).Replace("\r", "").Split('\n');
                Assert.Equal("Condition|False|Condition| 01  Voorw15A|", onNew);
                // Edit must show the If row exactly as New did.
                Assert.Equal(onNew, onEdit);
                Assert.Equal("Condition|False|Condition| 01  Voorw15A| 01  Voorw15A", reopened);
                // Checks the first seven characters of the second line after the first line
                // starting "F;4;1;".
                Assert.Equal("-;c;60;", ini[Array.FindIndex(ini, x => x.StartsWith("F;4;1;")) + 2].Substring(0, 7));
            }));
        }
    }
}
