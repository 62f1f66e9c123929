/*
 * Builds a project with a relay module in code, then makes an input module through the list
 * dialog's editor whose function selector toggles the relay named "Lamp". The hierarchic list is
 * then opened, the input's node is found under the relay's node and double-clicked with the editor
 * answered by a callback. Values are captured into locals inside MainWindow.Run and asserted after
 * it returns.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    // Extra > Hierarchic list: an input whose short press toggles a relay shows under
    // the relay's node with the input's own text.
    public class HierarchicInputNodeTests
    {
        /// <summary>
        /// Runs a named event handler by reflection with a null sender and EventArgs.Empty; public
        /// and non-public instance methods both match, so private designer handlers can be reached.
        /// </summary>
        private static void Click(object o, string handler) =>
            o.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, new object[] { null, EventArgs.Empty });

        // Edit > Inputs & others > New TDS12117, input 1's short press toggles relay "Lamp"; the
        // hierarchic list names the input under the relay, and a double-click opens its editor.
        [Fact]
        public void AnInputUnderItsRelayShowsItsTextAndOpensItsEditor()
        {
            // Filled inside the callback and asserted after Run returns; opened stays null unless
            // the editor actually appears.
            string text = null, module = null, opened = null;
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var relays = manager.CreateOutputInterface(159, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                relays.mRelays.Values[0].Name = "Lamp";
                manager.AddOutputInterface(relays);
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    FunctionEditingTests.NewModule(list, 63, "FormInputDef", f =>
                    {
                        var selector = GuiDialogTests.Field<be.cyladex.nbtbase.userControls.DualFncSelector>(f, "dualFncSelectorButton").fncSelector1;
                        ((be.cyladex.nbtbase.usercontrols.TTComboBox)GuiDialogTests.Field<ComboBox>(selector, "cmbFunction")).SelectKey((int)Functions.REL);
                        var loads = GuiDialogTests.Field<ComboBox>(selector, "cmbLoad");
                        // FindIndex gives -1 when no load's text contains "Lamp", and
                        // SelectedIndex -1 leaves the combo box with no selection.
                        loads.SelectedIndex = loads.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Contains("Lamp"));
                        var action = GuiDialogTests.Field<ComboBox>(selector, "cmbAction");
                        // Matches the action's displayed text exactly, unlike the load, which
                        // matches by substring.
                        action.SelectedIndex = action.Items.Cast<object>().ToList().FindIndex(x => x.ToString() == "Toggle");
                        Click(f, "btnOK_Click");
                    });
                }
                // Single requires exactly one input module in the table, the one just made; its
                // name is read after OK so the assert uses whatever name the editor gave it.
                module = manager.DoipTable.InputInterfaces.Values.Single().Name;

                // Opens the hierarchic list; the same handler runs again at the end of the
                // callback.
                Click(main, "hierarchiclistToolStripMenuItem_Click");
                var tree = GuiDialogTests.Field<TreeView>(main, "trvList");
                // Relay nodes sit one level below the roots, so only root children are searched,
                // and exactly one of them may contain "Lamp".
                var relay = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text.Contains("Lamp"));
                // The input's node is picked by the first element of its int[] Tag rather than by
                // its text, which is what the test checks.
                var input = relay.Nodes.Cast<TreeNode>().Single(n => n.Tag is int[] t && t[0] == 100);
                text = input.Text;
                // The double-click handler is called with null arguments, so the node it acts on
                // is given through SelectedNode.
                tree.SelectedNode = input;
                using (GuiDialogTests.Answer("FormInputDef", f => { opened = f.Text; Click(f, "btnCancel_Click"); }))
                    typeof(FormMain).GetMethod("trvList_NodeMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, null });
                Click(main, "hierarchiclistToolStripMenuItem_Click");
            });
            // The text must hold the module's name followed by ": 1", input 1 of that module.
            Assert.Contains(module + ": 1", text);
            Assert.NotNull(opened);
        }
    }
}
