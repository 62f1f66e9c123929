/*
 * Drives the function list of a fresh house project as a user would through the menu, reaching its
 * private controls and handlers by reflection. Edit and New open modal editors, so each such click
 * is wrapped in Answer. Answer's timer ticks inside the dialog's message loop, finds the editor
 * and fills or closes it before the click returns. The first two tests check the type list itself.
 * The last two build an item, save and reopen the project, then open the item with Edit and check
 * both the editor and the stored table.
 */
using System;
using System.Drawing;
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
    // Edit > Functions: the function-type list and the Condition and If/else editors, driven from
    // the main window as a user drives them.
    public class FunctionListTests
    {
        /// <summary>
        /// Lookups match private as well as public instance members, since the tests reach fields
        /// and event handlers that the forms keep private.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Looks the field up on the object's runtime type; a name that isn't found gives a null
        /// FieldInfo and so a NullReferenceException, and a value that isn't a T gives an
        /// InvalidCastException.
        /// </summary>
        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        /// <summary>
        /// A method name with more than one overload makes GetMethod throw AmbiguousMatchException
        /// instead of picking one.
        /// </summary>
        private static object Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, Any).Invoke(o, args);

        /// <summary>
        /// Passes a null sender, so it suits only handlers that ignore their sender; btnLogic_Click
        /// below goes through Call so that it gets its button.
        /// </summary>
        private static void Click(object o, string handler) => Call(o, handler, null, EventArgs.Empty);

        // While a modal dialog runs, answers the newest open form of the given type (message boxes
        // are closed).
        private static Timer Answer(string formType, Action<Form> answer)
        {
            // Polls every 100 ms; a WinForms Timer ticks on the UI thread, so it keeps firing
            // while ShowDialog's modal loop blocks the test's own call.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Reversed so the most recently opened form is seen first; ToList takes a copy
                // because answering or closing a form changes OpenForms.
                foreach (var f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                {
                    // Stops before answering so the form isn't handled twice; each tick answers or
                    // closes at most one form and passes over forms of other types.
                    if (f.GetType().Name == formType) { timer.Stop(); answer(f); return; }
                    if (f.GetType().Name.Contains("MessageBox")) { f.Close(); return; }
                }
            };
            timer.Start();
            // Returned so the caller's using disposes it, which also stops it if the expected form
            // never appeared.
            return timer;
        }

        // Shows the function list's type with the given code.
        private static void ShowType(FormList list, Functions type)
        {
            var combo = Field<ComboBox>(list, "cmbList");
            // Matched by CmbObject.Index against the enum's numeric value, not by text; First
            // throws InvalidOperationException when no entry has that code.
            combo.SelectedItem = combo.Items.Cast<object>().First(x => x is CmbObject c && c.Index == (int)type);
        }

        // Edit on the list's first row.
        private static void EditFirst(FormList list)
        {
            var rows = Field<DataGridView>(list, "dtgList");
            // DataGridView refuses a hidden cell as current cell, so the first visible cell of row
            // 0 is taken, whatever that row holds under the current sort.
            rows.CurrentCell = rows.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Click(list, "btnEdit_Click");
        }

        // Picks the entry of a row's load box whose text holds the name.
        private static void PickLoad(FncSelector row, string name)
        {
            var loads = Field<ComboBox>(row, "cmbLoad");
            // Contains, so the first entry whose text holds the name wins; with no match FindIndex
            // gives -1, which clears the selection.
            loads.SelectedIndex = loads.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Contains(name));
        }

        // Edit > Functions, the open "Select a function" list: the mouse wheel turns it down to
        // its last entry, which then stands whole in the list; End picks Astro clock, and New
        // opens its editor.
        [Fact]
        public void TheFunctionTypeListScrollsDownToAstroClock()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                string opened = null;
                // Shown modeless so the test can work its controls directly; using disposes it
                // once the checks inside are done.
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    var combo = Field<ComboBox>(list, "cmbList");
                    // Dropped down so that the pop-up list exists and can be scrolled.
                    combo.DroppedDown = true;
                    // The pop-up is a private field declared on ComboBox itself, hence
                    // typeof(ComboBox) and not the runtime type.
                    var open = (Control)typeof(ComboBox).GetField("listbox_ctrl", Any).GetValue(combo);
                    for (int i = 0; i < combo.Items.Count; i++)
                        Call(open, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120));
                    // Given the last index and the first visible index, this yields the last
                    // entry's rectangle relative to the top of the pop-up.
                    var last = (Rectangle)Call(open, "GetItemDisplayRectangle", combo.Items.Count - 1, Call(open, "FirstVisibleItem"));
                    // A bottom from 1 up to the client height means the last entry is drawn whole,
                    // not cut off at the lower edge.
                    Assert.InRange(last.Bottom, 1, open.ClientSize.Height);
                    // End moves the selection to the last entry.
                    Call(combo, "OnKeyDown", new KeyEventArgs(Keys.End));
                    combo.DroppedDown = false;
                    // Closing the pop-up keeps that selection, and the last entry must be the
                    // astro clock.
                    Assert.Equal((int)Functions.ASC, ((CmbObject)combo.SelectedItem).Index);
                    // The answer records the editor's title and cancels, so nothing is added to
                    // the project.
                    using (Answer("FormAstroClock", f => { opened = f.Text; Click(f, "btnCancel_Click"); }))
                        Click(list, "btnNew_Click");
                }
                // Checked after the list is disposed, from the value that the answer captured.
                Assert.Equal("Astro clock", opened);
            });
        }

        // Edit > Functions: the function-type list names its entries in words.
        [Fact]
        public void TheFunctionTypeListReadsInWords()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    var names = Field<ComboBox>(list, "cmbList").Items.Cast<object>().Select(x => x.ToString()).ToArray();
                    // Equal compares position by position, so the order of the entries counts as
                    // well as their wording.
                    Assert.Equal(new[] { "Local mood", "Timed local mood", "General mood", "Dimmer group", "Motor group", "RGB group", "Tunable white group",
                        "Timed", "Motion", "Constant light control", "Ventilation Engine", "Tunable white", "Rgb", "Step", "Touch panel display",
                        "Transparent function", "Fan function", "Ventilation System", "Fancoil", "Condition", "If-then-else function", "Process function",
                        "Calculation", "Motor function", "Flag", "Astro Clock" }, names);
                }
            });
        }

        // Edit > Functions > If-then-else > New: the If row offers the project's conditions and
        // takes "Door open", the Then row the flag "Absent"; after save and open, Edit shows the
        // condition in the If row again.
        [Fact]
        public void AnIfElseTakesAConditionKeptThroughSaveAndReopen()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                // The flag and the condition are added straight to the table under the active
                // central unit's number, so the editor's load boxes have entries to offer.
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var unit = ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr;
                var flag = manager.CreateFlag(unit);
                flag.Name = "Absent";
                manager.AddFlag(flag);
                var condition = manager.CreateCondition(unit);
                condition.Name = "Door open";
                manager.AddCondition(condition);
                string shown = null;
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    ShowType(list, Functions.IF_ELSE);
                    using (Answer("FormTwoFnc", f =>
                    {
                        var first = Field<FncSelector>(f, "fncSelector1");
                        ((TTComboBox)Field<ComboBox>(first, "cmbFunction")).SelectKey((int)Functions.COND);
                        // The function type is set first, and only then is the load box searched
                        // for the name.
                        PickLoad(first, "Door open");
                        var then = Field<FncSelector>(f, "fncSelector2");
                        ((TTComboBox)Field<ComboBox>(then, "cmbFunction")).SelectKey((int)Functions.FLAG);
                        PickLoad(then, "Absent");
                        // OK stores the new if-else function in the table.
                        Click(f, "btnOK_Click");
                    }))
                        Click(list, "btnNew_Click");
                }
                // Everything after this reads the reopened project.
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    ShowType(list, Functions.IF_ELSE);
                    // Records the If row as "type|load" and cancels, so the reopened item is left
                    // unchanged.
                    using (Answer("FormTwoFnc", f =>
                    {
                        var first = Field<FncSelector>(f, "fncSelector1");
                        shown = Field<ComboBox>(first, "cmbFunction").Text + "|" + Field<ComboBox>(first, "cmbLoad").Text;
                        Click(f, "btnCancel_Click");
                    }))
                        EditFirst(list);
                }
                // Fetched afresh after the reopen rather than reusing manager from before it.
                var table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                // Single throws unless exactly one if-else function exists, so an extra one from
                // New fails here.
                var kept = table.IfElseFncs.Values.Single();
                // The kept If part refers to the condition through its Load.
                Assert.Equal(table.Conditions.Values.Single().Load, kept.mCondition.Load);
                // mContrue's function code must be the flag type chosen for the Then row.
                Assert.Equal((int)Functions.FLAG, kept.mContrue.mFnc);
                // The load box may show more than the name (for example a prefix before "Door
                // open"), so only the start and end of "type|load" are checked.
                Assert.StartsWith("Condition|", shown);
                Assert.EndsWith("Door open", shown);
            });
        }

        // Edit > Functions > Condition > New, two rows on flags: each row's operator button
        // stands beside its value box, not under it; the logic button between the rows reads OR,
        // is turned to AND, and reads AND again after save and open.
        [Fact]
        public void AConditionShowsItsOperatorsAndKeepsThemThroughSaveAndReopen()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                // Two flags, one for each of the two rows filled below.
                foreach (var name in new[] { "Absent", "Night" })
                {
                    var flag = manager.CreateFlag(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                    flag.Name = name;
                    manager.AddFlag(flag);
                }
                // The editor's five rows as they stand on screen, top first.
                Func<Form, FncSelector[]> rows = f => Enumerable.Range(1, 5).Select(n => Field<FncSelector>(f, "fncSelector" + n)).OrderBy(x => x.Top).ToArray();
                string before = null, after = null;
                Rectangle[] overlaps = null;
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    ShowType(list, Functions.CONDITION);
                    using (Answer("FormCondition", f =>
                    {
                        // The rows sorted top first, so row[0] is the topmost on screen.
                        var row = rows(f);
                        // The top two rows each get a flag; the other three stay empty.
                        foreach (var (selector, name) in new[] { (row[0], "Absent"), (row[1], "Night") })
                        {
                            ((TTComboBox)Field<ComboBox>(selector, "cmbFunction")).SelectKey((int)Functions.FLAG);
                            PickLoad(selector, name);
                        }
                        // Intersects each row's operator button with its value box; an empty
                        // rectangle means no overlap, so only the overlapping rows are kept.
                        overlaps = row.Select(x => Rectangle.Intersect(Field<Button>(x, "btnCondition").Bounds, Field<ComboBox>(x, "cmbLevel").Bounds)).Where(x => !x.IsEmpty).ToArray();
                        // btnLogic1 joins the first two rows.
                        var logic = Field<Button>(f, "btnLogic1");
                        before = logic.Text;
                        // Given the button as sender, which Click's null sender couldn't supply.
                        Call(f, "btnLogic_Click", logic, EventArgs.Empty);
                        Click(f, "btnOK_Click");
                    }))
                        Click(list, "btnNew_Click");
                }
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    ShowType(list, Functions.CONDITION);
                    using (Answer("FormCondition", f =>
                    {
                        // Read from the condition as it was reopened from the saved file.
                        after = Field<Button>(f, "btnLogic1").Text;
                        Click(f, "btnCancel_Click");
                    }))
                        EditFirst(list);
                }
                // Asserted only after both editors and lists have closed, from the values they
                // captured.
                Assert.Empty(overlaps);
                Assert.Equal("OR", before);
                Assert.Equal("AND", after);
            });
        }
    }
}
