/*
 * Drives the program's list and editor dialogs on the shared main window the way a user would,
 * reaching their private controls and handlers by name through reflection. Each test starts a new
 * project and opens a FormList. Run then clicks a list button and answers the modal dialog it
 * opens by polling the open forms on a timer. Rows, SelectRow and Pick read and set the list's
 * grid and the selectors' boxes. Two tests save and reopen the project through
 * EditingJobTests.SaveAndReopen and open the same items again with Edit to read what was kept.
 * Assertions run on values captured inside the answers, after the lists are disposed.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.usercontrols;
using Xunit;

namespace Program.Tests
{
    // Edit > Functions > Motion beside a TDS12160's own detector, and a touch panel's button on a
    // timed function, driven from the main window as a user drives them.
    public class MotionAndTimedFunctionTests
    {
        /// <summary>
        /// Both public and non-public instance members, so the designer's private controls and
        /// handlers can be reached.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Reads a field by name on the object's runtime type; a missing name makes GetField return
        /// null and GetValue throw, and a wrong T fails the cast.
        /// </summary>
        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        /// <summary>
        /// Invokes a handler by name with a null sender and empty arguments; an exception thrown
        /// inside it arrives wrapped in a TargetInvocationException.
        /// </summary>
        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        // Runs a list button; while its dialog is open, the newest open form of the given type is
        // answered (the kind dialog gets the kind, message boxes are closed).
        internal static void Run(FormList list, string button, string formType, Action<Form> answer, int kind = 0)
        {
            // A Windows Forms timer ticks on this thread, so it keeps firing while Click below
            // sits in the modal loop of the dialog it opens; disposing it after Click returns ends
            // the polling.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // OpenForms lists forms in the order they opened, so this reversed copy looks
                    // at the newest first; each tick handles at most one form before returning.
                    foreach (var f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                    {
                        // The kind dialog is answered with the second-level tree node whose tag
                        // equals kind (First throws if none does); setting DialogResult closes it
                        // while the timer keeps polling for the wanted form.
                        if (f is FormSelectInterface)
                        {
                            var tree = Field<TreeView>(f, "trvTypes");
                            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => (int)n.Tag == kind);
                            f.DialogResult = DialogResult.OK;
                            return;
                        }
                        // The timer stops before the answer runs, so ticks during the answer's own
                        // clicks neither answer the same form again nor close its message boxes.
                        if (f.GetType().Name == formType) { timer.Stop(); answer(f); return; }
                        // Any form whose type name contains MessageBox, met before the wanted
                        // form, is closed.
                        if (f.GetType().Name.Contains("MessageBox")) { f.Close(); return; }
                    }
                };
                timer.Start();
                Click(list, button);
            }
        }

        // Shows the list's sub-list with the given code and returns its rows' cells.
        private static string[] Rows(FormList list, int code)
        {
            var combo = Field<ComboBox>(list, "cmbList");
            // First throws if the combo holds no CmbObject with that Index; selecting the item is
            // what makes the grid show that sub-list.
            combo.SelectedItem = combo.Items.Cast<object>().First(x => x is CmbObject c && c.Index == code);
            // Each row becomes its cell values joined by '|', a null value joining as an empty
            // string: cells A, null and B give "A||B".
            return Field<DataGridView>(list, "dtgList").Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
        }

        // Selects the list's row holding the text.
        private static void SelectRow(FormList list, string text)
        {
            var rows = Field<DataGridView>(list, "dtgList");
            var row = rows.Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => c.Value?.ToString() == text));
            // The first visible cell is used because a DataGridView refuses a hidden cell as its
            // current cell.
            rows.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        // Picks the entry of a selector's box whose text holds the text.
        internal static void Pick(FncSelector selector, string box, string text)
        {
            var combo = Field<ComboBox>(selector, box);
            // Matches by substring, so the first item whose text contains the text wins; with no
            // match FindIndex gives -1, which clears the selection.
            combo.SelectedIndex = combo.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Contains(text));
        }

        // Edit > Functions > Motion > New, in a project with a TDS12160 and a relay module:
        // "Beweging11" on relay "Lamp1" and "Beweging12" on "Lamp2", each ON, stand beside the
        // TDS12160's own detector, and after save and reopen Edit shows each with its output.
        [Fact]
        public void NewMotionFunctionsAreKeptBesideATds12160sDetector()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var relays = manager.CreateOutputInterface(159, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                // The first two relays are renamed so the function editors' load boxes can be
                // searched for Lamp1 and Lamp2.
                relays.mRelays.Values[0].Name = "Lamp1";
                relays.mRelays.Values[1].Name = "Lamp2";
                manager.AddOutputInterface(relays);
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    // The kind 65 module is added with its editor's defaults by clicking OK at
                    // once.
                    Run(list, "btnNew_Click", "FormInputDef", f => Click(f, "btnOK_Click"), 65);
                }
                var made = new[] { ("Beweging11", "Lamp1"), ("Beweging12", "Lamp2") };
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    foreach (var (name, lamp) in made)
                    {
                        // The Motion sub-list is selected before each New; the rows it returns are
                        // not used here.
                        Rows(list, (int)Functions.MTN);
                        Run(list, "btnNew_Click", "FormTwoFnc", f =>
                        {
                            Field<TextBox>(f, "txbName").Text = name;
                            // Setting Text does not move focus, so the name box's Leave handler is
                            // called by hand.
                            Click(f, "txbName_Leave");
                            var output = Field<FncSelector>(f, "fncSelector2");
                            ((TTComboBox)Field<ComboBox>(output, "cmbFunction")).SelectKey((int)Functions.REL);
                            // Pick searches the load and level boxes as they stand after the
                            // function box is set to relay.
                            Pick(output, "cmbLoad", lamp);
                            Pick(output, "cmbLevel", "ON");
                            Click(f, "btnOK_Click");
                        });
                    }
                }
                // Everything below reads the reopened project, so only what was saved can pass.
                EditingJobTests.SaveAndReopen(main);
                string[] rows;
                var shown = new System.Collections.Generic.List<string>();
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    rows = Rows(list, (int)Functions.MTN);
                    foreach (var (name, lamp) in made)
                    {
                        // Each Edit needs its function's row current first, found by the name
                        // cell.
                        SelectRow(list, name);
                        Run(list, "btnEdit_Click", "FormTwoFnc", f =>
                        {
                            var output = Field<FncSelector>(f, "fncSelector2");
                            // Name, function and load joined by '|', collected in the order of
                            // made, so shown[0] is Beweging11's.
                            shown.Add(Field<TextBox>(f, "txbName").Text + "|" + Field<ComboBox>(output, "cmbFunction").Text + "|" + Field<ComboBox>(output, "cmbLoad").Text);
                            Click(f, "btnCancel_Click");
                        });
                    }
                }
                // Three rows: the two new functions and one more, which holds "MOD A 1".
                Assert.Equal(3, rows.Length);
                Assert.Contains(rows, r => r.Contains("MOD A 1"));
                // The load text may carry a prefix before the relay's name, which .* allows.
                Assert.Matches("^Beweging11\\|Relay\\|.*Lamp1$", shown[0]);
                Assert.Matches("^Beweging12\\|Relay\\|.*Lamp2$", shown[1]);
            });
        }

        // Edit > Inputs & others > New TDS12160, its detector set to follow another sensor with
        // none picked, OK: the sensor is added without an error.
        [Fact]
        public void ATds12160LinkedToNoOtherSensorIsAdded()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                Exception error = null;
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    Run(list, "btnNew_Click", "FormInputDef", f =>
                    {
                        var detector = Field<AURUS_Motion_Detector>(f, "AURUS_Motion_Detector1");
                        Field<RadioButton>(detector, "rdbLinkWithOtherSense").Checked = true;
                        Field<RadioButton>(detector, "rdbMotionDetector").Checked = false;
                        // Reflection wraps a throw from the OK handler; the inner exception is
                        // kept and the form closed, so the modal loop ends and Run returns.
                        try { Click(f, "btnOK_Click"); }
                        catch (TargetInvocationException e) { error = e.InnerException; f.Close(); }
                    }, 65);
                }
                Assert.Null(error);
                // The sensor must be the single input interface in the table.
                Assert.Single(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces);
            });
        }

        // Edit > Inputs & others > New TDS12020, button 2's short press on the timed function
        // "Trap11" with "Dim Set Level": the value box offers ON and OFF and takes OFF, which the
        // button keeps through save and reopen.
        [Fact]
        public void AButtonOnATimedFunctionTakesOffAndKeepsIt()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var timed = manager.CreateTimedFunction(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                timed.Name = "Trap11";
                manager.AddTimedFunction(timed);
                // Reads the short-press selector from whichever dialog it is given, so the new and
                // the reopened editor are read the same way.
                Func<Form, FncSelector> shortPress = f => Field<be.cyladex.nbtbase.userControls.DualFncSelector>(f, "dualFncSelectorButton").fncSelector1;
                string[] offered = null;
                string shown = null;
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    Run(list, "btnNew_Click", "FormInputDef", f =>
                    {
                        // Index 1 is the second switch button; clicking it makes the editor show
                        // button 2.
                        Field<System.Collections.Generic.List<Button>>(f, "mSwitchButtons")[1].PerformClick();
                        var selector = shortPress(f);
                        ((TTComboBox)Field<ComboBox>(selector, "cmbFunction")).SelectKey((int)Functions.TIMFNC);
                        Pick(selector, "cmbLoad", "Trap11");
                        Pick(selector, "cmbAction", "Dim Set Level");
                        var level = Field<ComboBox>(selector, "cmbLevel");
                        offered = level.Items.Cast<object>().Select(x => x.ToString()).ToArray();
                        // If OFF is not offered, IndexOf gives -1 and clears the box; the check on
                        // offered below then fails.
                        level.SelectedIndex = Array.IndexOf(offered, "OFF");
                        Click(f, "btnOK_Click");
                    }, 50);
                }
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    var modules = Field<DataGridView>(list, "dtgList");
                    // The new module is taken from row 0, its first visible cell making it current
                    // for Edit.
                    modules.CurrentCell = modules.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    Run(list, "btnEdit_Click", "FormInputDef", f =>
                    {
                        Field<System.Collections.Generic.List<Button>>(f, "mSwitchButtons")[1].PerformClick();
                        var selector = shortPress(f);
                        shown = Field<ComboBox>(selector, "cmbFunction").Text + "|" + Field<ComboBox>(selector, "cmbLoad").Text
                            + "|" + Field<ComboBox>(selector, "cmbAction").Text + "|" + Field<ComboBox>(selector, "cmbLevel").Text;
                        Click(f, "btnCancel_Click");
                    });
                }
                // Exactly two entries, in this order.
                Assert.Equal(new[] { "ON", "OFF" }, offered);
                // The function text is not checked; the load ends with Trap11, followed by the
                // action and OFF.
                Assert.Matches("\\|.*Trap11\\|Dim Set Level\\|OFF$", shown);
            });
        }
    }
}
