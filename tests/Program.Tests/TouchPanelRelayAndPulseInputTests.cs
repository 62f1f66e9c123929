using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.userControls;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    // Edit > Inputs & others, in a project bound to the central-unit stand-in whose
    // TDS12117 has input 1 ticked Pulse (its button slot left empty).
    public class TouchPanelRelayAndPulseInputTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static FncSelector ShortPress(Form f) => GuiDialogTests.Field<DualFncSelector>(f, "dualFncSelectorButton").fncSelector1;

        // The shown button's short press: kind Relay, the relay whose name holds the text, Toggle.
        private static void ToggleRelay(Form f, string relay)
        {
            ((TTComboBox)GuiDialogTests.Field<ComboBox>(ShortPress(f), "cmbFunction")).SelectKey((int)Functions.REL);
            foreach (var (box, text) in new[] { ("cmbLoad", relay), ("cmbAction", "Toggle") })
            {
                var combo = GuiDialogTests.Field<ComboBox>(ShortPress(f), box);
                combo.SelectedIndex = combo.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Contains(text));
            }
        }

        // What the shown button's short press holds: kind, output and action.
        private static string Shown(Form f) =>
            string.Join("|", new[] { "cmbFunction", "cmbLoad", "cmbAction" }.Select(x => GuiDialogTests.Field<ComboBox>(ShortPress(f), x).Text));

        // A relay module with the named relays, and in Edit > Inputs & others New TDS12117 with
        // input 1 ticked Pulse; the editor is then answered on input 2.
        private static void PulseModule(FormList list, Action<Form> input2, params string[] relays)
        {
            var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
            var module = manager.CreateOutputInterface(159, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
            for (int i = 0; i < relays.Length; i++)
                module.mRelays.Values[i].Name = relays[i];
            manager.AddOutputInterface(module);
            FunctionEditingTests.NewModule(list, 63, "FormInputDef", f =>
            {
                GuiDialogTests.Field<CheckBox>(GuiDialogTests.Field<InputDescription>(f, "inputDescription"), "chbPulse").Checked = true;
                GuiDialogTests.Field<List<Button>>(f, "mSwitchButtons")[1].PerformClick();
                input2(f);
                DaliSoftTests.Click(f, "btnOK_Click");
            });
        }

        // Transmit; the short-press line ("-;k;") the unit got for the input whose "+;" line
        // matches.
        private static Func<Func<string, bool>, string> Transmit(FormMain main, CentralUnitStandIn unit)
        {
            Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
            var ini = File.ReadAllText(unit.Local("/cyladex/doip/config/local.ini")).Replace("\r", "").Split('\n');
            return input => ini.Skip(Array.FindIndex(ini, x => x.StartsWith("+;") && input(x)) + 1).TakeWhile(x => !x.StartsWith("+;")).SingleOrDefault(x => x.StartsWith("-;k;"));
        }

        // New TDS12020 and TDS12401: button 1's short press toggles a relay; each module shows it
        // after OK and Edit, and after Save and a fresh start, and Transmit sends it.
        [Fact]
        public void ATouchPanelsButtonTogglesARelayKeptAndTransmitted()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                var inputs = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces;
                string pulse = null;
                var picked = new List<string>();
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    PulseModule(list, f => { }, "Lamp16A", "Lamp16B");
                    pulse = inputs.Values.Single().Name;
                    foreach (var (kind, relay) in new[] { (50, "Lamp16A"), (71, "Lamp16B") })
                        FunctionEditingTests.NewModule(list, kind, "FormInputDef", f => { ToggleRelay(f, relay); picked.Add(Shown(f)); DaliSoftTests.Click(f, "btnOK_Click"); });
                }
                Assert.Matches("^Relay\\|.*Lamp16A\\|Toggle$", picked[0]);
                Assert.Matches("^Relay\\|.*Lamp16B\\|Toggle$", picked[1]);
                var panels = inputs.Values.Select(x => x.Name).Where(x => x != pulse).ToList();
                Func<string[]> shown = () =>
                {
                    var seen = new List<string>();
                    using (var list = new FormList(main, 203))
                    {
                        list.Show();
                        var rows = GuiDialogTests.Field<DataGridView>(list, "dtgList");
                        foreach (var panel in panels)
                        {
                            rows.CurrentCell = rows.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1]).First(c => c.Value?.ToString() == panel);
                            FunctionGroupTests.Run(list, "btnEdit_Click", "FormInputDef", f => { seen.Add(Shown(f)); DaliSoftTests.Click(f, "btnCancel_Click"); });
                        }
                    }
                    return seen.ToArray();
                };
                var edited = shown();
                EditingJobTests.SaveAndReopen(main);
                var reopened = shown();
                CentralUnitTests.ConnectReopened();
                var sent = Transmit(main, unit);
                Assert.Equal(picked, edited);
                Assert.Equal(picked, reopened);
                Assert.Equal(new[] { "-;k;1;1;1;3;254", "-;k;1;1;2;3;254" }, new[] { "TDS12020", "TDS12401" }.Select(panel => sent(x => x.Contains(panel + "-Button 0;"))));
            }));
        }

        // The TDS12117's input 2 toggles a relay: Save and Transmit complete, and the hierarchic
        // list names input 2 under the relay.
        [Fact]
        public void AModuleWithAPulseInputIsSavedTransmittedAndListed()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    PulseModule(list, f => ToggleRelay(f, "Lamp16C"), "Lamp16C");
                }
                var module = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values.Single().Name;
                EditingJobTests.SaveAndReopen(main);
                CentralUnitTests.ConnectReopened();
                var sent = Transmit(main, unit);
                DaliSoftTests.Click(main, "hierarchiclistToolStripMenuItem_Click");
                var relay = GuiDialogTests.Field<TreeView>(main, "trvList").Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text.Contains("Lamp16C"));
                var input = relay.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                DaliSoftTests.Click(main, "hierarchiclistToolStripMenuItem_Click");
                Assert.Equal("-;k;1;1;1;3;254", sent(x => x.Contains("-Button 1;")));
                Assert.Contains(input, x => x.Contains(module + ": 2"));
            }));
        }

        // New TDS12117 with input 1 ticked Pulse (its button slot left empty), then IR enable
        // unticked: the box takes no error, and every button left follows it after OK.
        [Fact]
        public void IrEnableOnAModuleWithAPulseInputReachesItsButtons()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                Exception thrown = null;
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    FunctionEditingTests.NewModule(list, 63, "FormInputDef", f =>
                    {
                        GuiDialogTests.Field<CheckBox>(GuiDialogTests.Field<InputDescription>(f, "inputDescription"), "chbPulse").Checked = true;
                        try { GuiDialogTests.Field<CheckBox>(f, "chbIREnable").Checked = false; }
                        catch (Exception e) { thrown = e; }
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                }
                Assert.Null(thrown);
                var buttons = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values.Single().GetButtons().Values;
                Assert.Contains(null, buttons);
                Assert.All(buttons.Where(x => x != null), x => Assert.False(x.EnableRemote));
            });
        }
    }
}
