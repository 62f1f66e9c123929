/*
 * Adds a kind-67 input module with a temperature sensor straight into the workspace. The test
 * opens its editor from the hierarchic list and again through Edit after the input list is sorted
 * by name, then copies the module and saves and reopens the project. The two editor titles must
 * match and the list must show two rows. The reopened table must hold two CEILING_SENSOR_Interface
 * modules, each with its dimmer load at its DimStart and with different DimStart values.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip.interfaces;
using Xunit;

namespace Program.Tests
{
    // A TDS12150 in the lists: its sensor opens from the hierarchic list, Edit opens the row shown
    // selected after a column header click, and Copy adds a second one, kept through save and reopen.
    public class ListJobsAfterSortTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Invokes an (object, EventArgs)-style handler with a null sender and the given args.
        /// </summary>
        private static void Call(object o, string handler, object args) => o.GetType().GetMethod(handler, Any).Invoke(o, new[] { null, args });

        [Fact]
        public void ASensorModuleOpensFromTheTreeAndFromASortedListAndIsCopied()
        {
            string fromTree = null, fromList = null;
            int listed = 0;
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var module = manager.CreateInputInterface(67, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                // The sensor is created on the module before the module is added to the table.
                manager.CreateSensor(module, Sensors.TEMP, "Temp Salon");
                manager.AddInputInterface(module);

                // Shows the hierarchic list; the same handler is called again after the editor
                // closes, before the list form is used.
                Call(main, "hierarchiclistToolStripMenuItem_Click", EventArgs.Empty);
                var tree = GuiDialogTests.Field<TreeView>(main, "trvList");
                // The sensor category node is found by its localised caption, and its first child
                // is the module.
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == main.RsmText.GetString("LIST_SENSOR")).Nodes[0];
                // The editor's title is kept for comparison with the one Edit opens from the
                // sorted list.
                using (GuiDialogTests.Answer("FormInputDef", f => { fromTree = f.Text; f.Close(); }))
                    Call(main, "trvList_NodeMouseDoubleClick", null);
                Call(main, "hierarchiclistToolStripMenuItem_Click", EventArgs.Empty);

                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    var rows = GuiDialogTests.Field<DataGridView>(list, "dtgList");
                    // A left click on the name header, row index -1, sorts the grid, and Edit must
                    // still open the row shown selected.
                    Call(list, "dtgList_ColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(rows.Columns["name"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                    using (GuiDialogTests.Answer("FormInputDef", f => { fromList = f.Text; f.Close(); }))
                        Call(list, "btnEdit_Click", EventArgs.Empty);
                    // Copy adds the second module, so the grid then holds two rows.
                    Call(list, "btnCopie_Click", EventArgs.Empty);
                    listed = rows.Rows.Count;
                }
                EditingJobTests.SaveAndReopen(main);
            });
            // Read after Run returns, from the table as it stood after the reopen.
            var copies = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values.OfType<CEILING_SENSOR_Interface>().ToList();
            Assert.NotNull(fromTree);
            Assert.Equal(fromTree, fromList);
            Assert.Equal(2, listed);
            Assert.Equal(2, copies.Count);
            // Each has its one internal dimmer at its own dimmer start.
            Assert.All(copies, x => Assert.Equal(x.DimStart, x.GetDimmer(0).Load));
            Assert.NotEqual(copies[0].DimStart, copies[1].DimStart);
        }
    }
}
