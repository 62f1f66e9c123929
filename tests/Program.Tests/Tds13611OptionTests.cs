/*
 * Drives the output module editor through its dialogs. A timer polls the topmost open form,
 * answers the interface picker with module kind 259, then in the output editor records the option
 * list, picks option value 4, names the first relay and presses OK. The project is then saved and
 * reopened to check the relay name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.forms.gui;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Definitions;
using Xunit;

namespace Program.Tests
{
    // Edit > Outputs > New > TDS13611, its relays made usable by the module's option list.
    public class Tds13611OptionTests
    {
        /// <summary>
        /// These flags reach both private and public members, because the test works through the
        /// forms' private fields and handlers.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        // The option "Relays 1-8 free" (value 4) chosen in the editor lets relay R1 be named; the
        // name is kept through save and reopen.
        [Fact]
        public void ARelayFreedByTheOptionIsNamedAndKept()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                // The dialogs are modal, so this WinForms timer, ticking inside their message
                // loop, fills them in while btnNew_Click is blocked.
                var timer = new Timer { Interval = 100 };
                var options = new List<string>();
                var usable = false;
                timer.Tick += (s, e) =>
                {
                    var top = Application.OpenForms.Cast<Form>().Last();
                    if (top is FormSelectInterface)
                    {
                        var tree = Field<TreeView>(top, "trvTypes");
                        // This searches only the second tree level, the kinds under their group
                        // nodes; First throws if no node is tagged 259.
                        tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => (int)n.Tag == 259);
                        top.DialogResult = DialogResult.OK;
                    }
                    else if (top is FormOutputDef)
                    {
                        // The timer is stopped first so that no later tick acts on this editor
                        // while it closes.
                        timer.Stop();
                        var combo = Field<ComboBox>(top, "cmbInterfaceOptions");
                        options.AddRange(combo.Items.Cast<object>().Select(x => x.ToString()));
                        // If no option has value 4, FirstOrDefault yields null and the selection
                        // is cleared instead of failing here.
                        combo.SelectedItem = combo.Items.OfType<ResourceCmbObjectT<TdsInterfaceOptionDefinitionAsInt>>().FirstOrDefault(x => x.DataObject.Value == 4);
                        var relay = Field<OutputLoadList>(top, "normalOutputLoadList").GetOuptItems().First(x => x.Output is TTRelay);
                        // This is read after the option is chosen, so it shows whether that choice
                        // enabled the relay.
                        usable = relay.Enabled;
                        Field<TextBox>(relay, "txbName0").Text = "Garden";
                        top.GetType().GetMethod("btnOK_Click", Any).Invoke(top, new object[] { null, EventArgs.Empty });
                    }
                };
                using (var list = new FormList(main, 204))
                {
                    list.Show();
                    timer.Start();
                    list.GetType().GetMethod("btnNew_Click", Any).Invoke(list, new object[] { null, EventArgs.Empty });
                    timer.Dispose();
                }
                Assert.Contains("Relays 1-8 free", options);
                Assert.True(usable);
                EditingJobTests.SaveAndReopen(main);
                var module = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces.Values.Single(x => x.GetKind() == 259);
                Assert.Equal("Garden", module.mRelays.Values[0].Name);
            });
        }
    }
}
