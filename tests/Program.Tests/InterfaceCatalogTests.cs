/*
 * Drives Inputs > New on a new Domus project by reflection and checks that a kind-63 module ends
 * up in the workspace's input interfaces. While the list's New handler blocks in modal dialogs, a
 * WinForms timer polls the topmost open form. It answers the kind dialog with the kind-63 node,
 * invokes the editor's OK, and closes any other window still on top after the tick limit so the
 * test cannot hang.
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
    public class InterfaceCatalogTests
    {
        // Inputs > New on a new Domus project: the kind dialog is filled from the interface
        // catalog, the editor opens for the chosen kind and its OK puts the module in the table.
        [Fact]
        public void AnInputModuleAddedToANewProjectLandsInTheTable()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var list = new FormList(main, 203);
                var flags = BindingFlags.Instance | BindingFlags.NonPublic;
                // Counts only ticks that met neither dialog; past 100 of them, about 20 s at 200
                // ms, a stray form above the main window is closed.
                int ticks = 0;
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    var top = Application.OpenForms.Cast<Form>().Last();
                    if (top is FormSelectInterface select)
                    {
                        var tree = (TreeView)typeof(FormSelectInterface).GetField("trvTypes", flags).GetValue(select);
                        // Kind nodes sit one level under category nodes, each tagged with its kind
                        // number; First throws if no node carries 63.
                        tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => (int)n.Tag == 63);
                        select.DialogResult = DialogResult.OK;
                    }
                    else if (top is FormInputDef editor)
                    {
                        // Stopped before OK so no later tick acts on whatever form comes up after
                        // the editor.
                        timer.Stop();
                        typeof(FormInputDef).GetMethod("btnOK_Click", flags).Invoke(editor, new object[] { null, EventArgs.Empty });
                    }
                    else if (++ticks > 100 && top != main)
                        top.Close();
                };
                timer.Start();
                // Returns only when the modal dialogs have closed; the timer keeps ticking
                // meanwhile because the modal loop pumps its messages.
                typeof(FormList).GetMethod("btnNew_Click", flags).Invoke(list, new object[] { null, EventArgs.Empty });
                timer.Stop();
                list.Dispose();
                Assert.Contains(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values, x => x.GetKind() == 63);
            });
        }
    }
}
