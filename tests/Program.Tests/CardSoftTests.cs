/*
 * Drives the card reader part of the program through its WinForms screens, starting every test
 * from a new DOMUS project inside MainWindow.Run. Private controls and click handlers are reached
 * by reflection, and handlers are invoked with a null sender and EventArgs.Empty. A handler that
 * opens a modal dialog does not return until that dialog closes. So most tests first start a UI
 * timer whose Tick handler finds the open dialog, fills it and presses OK or closes it, and only
 * then assert. EditAccessRules is the shared path into a group's rule dialog, and several tests
 * call EditingJobTests.SaveAndReopen to check that the state survives a saved file.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.cardsoft;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.prosoft.usercontrols;
using be.cyladex.prosoft.usercontrols.ViewModels;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Holds no fields: each test builds its state inside its MainWindow.Run callback and reads the
    /// project through ProsoftWorkspaceContext.Current.
    /// </summary>
    public class CardSoftTests
    {
        // Users and groups: a new project has its default group and guest user; the context menu
        // adds a group and a user through their edit forms (a second user of the same name is
        // refused), the page lists both, and the access rules of the group open in the card
        // reader dialog (whose rule grid row comes from AccessRuleListVisual.resx).
        [Fact]
        public void AGroupAndAUserAddedOnTheUsersPageAreListedAndTheGroupsRulesOpen()
        {
            // MainWindow.Run hands the callback the main form, and all clicks and asserts of the
            // test happen inside the callback.
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                // GetField and GetMethod find only non-public members with these flags, which is
                // how the forms' controls and click handlers are reached below.
                var flags = BindingFlags.Instance | BindingFlags.NonPublic;
                // The page is never placed on a form; its grid's context menu items are clicked
                // directly, and the page is disposed at the end.
                var page = new UserTableManagement();
                string refused = null;
                // A WinForms timer ticks on the UI thread, so it keeps firing inside the modal
                // loops that the menu clicks below enter; every 200 ms it handles whichever form
                // is on top.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    // The last entry of OpenForms is taken as the top form, since a dialog opened
                    // later is listed after the ones before it.
                    var top = Application.OpenForms.Cast<Form>().Last();
                    // Naming the group and saving it lets the menu click that opened this form
                    // return.
                    if (top is FormAddEditGroup group)
                    {
                        ((TextBox)typeof(FormAddEditGroup).GetField("txtName", flags).GetValue(group)).Text = "Family";
                        // Invoked with a null sender, as the private handler is called without a
                        // real button press.
                        typeof(FormAddEditGroup).GetMethod("btnSave_Click", flags).Invoke(group, new object[] { null, EventArgs.Empty });
                    }
                    else if (top is FormAddEditUser again && refused != null)
                        again.Close();
                    else if (top is FormAddEditUser user)
                    {
                        ((TextBox)typeof(FormAddEditUser).GetField("txtName", flags).GetValue(user)).Text = "Alice";
                        ((ComboBox)typeof(FormAddEditUser).GetField("cmbGroup", flags).GetValue(user)).SelectedIndex = 1;
                        // Saved after this tick: a refused name opens a message box, which the next tick answers.
                        user.BeginInvoke((Action)(() => typeof(FormAddEditUser).GetMethod("btnSave_Click", flags).Invoke(user, new object[] { null, EventArgs.Empty })));
                    }
                    else if (top.GetType().Name == "MessageBoxForm")
                    {
                        // The message text is read from the box's private field before closing it,
                        // and its being set is what the assert on refused checks.
                        refused = (string)top.GetType().GetField("msgbox_text", flags).GetValue(top);
                        top.Close();
                    }
                    else if (top != main)
                        top.Close();
                };
                // Started after the handler is attached and before the blocking clicks below.
                timer.Start();
                // The menu is the one attached to the users grid, so its items act on this page.
                var menu = ((DataGridView)typeof(UserTableManagement).GetField("dgrUsers", flags).GetValue(page)).ContextMenuStrip;
                // Item 1 leads to the group form and item 0 to the user form, as the tick
                // handler's branches show; each click returns only when its form has closed.
                menu.Items[1].PerformClick();
                menu.Items[0].PerformClick();
                // A second user click enters the same name, Alice; the tick handler records the
                // refusal and then closes the form.
                menu.Items[0].PerformClick();
                // Stopped here so the timer does not act on the card reader form built further
                // down.
                timer.Stop();
                var table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                Assert.NotNull(refused);
                // Exactly four rows with a single Alice show that the second save added nothing.
                Assert.Equal(new[] { "No Group Assigned", "Guest", "Family", "Alice" }, ((DataGridView)typeof(UserTableManagement).GetField("dgrUsers", flags).GetValue(page)).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                var family = table.UserTable.Groups.Values.Single(x => x.Name == "Family");
                // The card reader form is built from the group's rule list and disposed without
                // being shown, so the test checks only that it can be constructed.
                using (new FormCardSoft(main, family.getAccessRulesList(table), family)) { }
                // Disposed by hand, since no form owns the page.
                page.Dispose();
            });
        }

        // Access control: a group's rules set to all readers and then to no access with the card
        // reader dialog's OK come back as no access, and the group keeps no global access item.
        [Fact]
        public void NoAccessChosenForAGroupComesBackAsNoAccess()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var flags = BindingFlags.Instance | BindingFlags.NonPublic;
                var table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                table.UserTable.AddGroup("Family");
                var family = table.UserTable.Groups.Values.Single(x => x.Name == "Family");
                // Records the reader key each dialog shows when it opens, which is what the
                // previous OK stored.
                var shown = new System.Collections.Generic.List<int>();
                // The key the next dialog is given; 1 stands for all readers and 0 for no access,
                // as the test's own comment and asserts show.
                var choice = 1;
                // Switches to the card software view and then to its access control page, which
                // fills soft.accessControl.
                typeof(FormMain).GetMethod("tsbCardsoft_Click", flags).Invoke(main, new object[] { null, EventArgs.Empty });
                var soft = (MainUserSoft)typeof(FormMain).GetField("userSoft", flags).GetValue(main);
                typeof(MainUserSoft).GetMethod("btnAccessControl_Click", flags).Invoke(soft, new object[] { null, EventArgs.Empty });
                var page = soft.accessControl;
                using (var timer = new Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        var form = Application.OpenForms.OfType<FormCardSoft>().FirstOrDefault();
                        // The tick does nothing until the dialog is open and visible, so its
                        // controls exist before they are set.
                        if (form == null || !form.Visible) return;
                        // The field name is spelled as the form declares it.
                        var visual = typeof(FormCardSoft).GetField("accesRuleVisual1", flags).GetValue(form);
                        var readers = (TTComboBox)visual.GetType().GetField("cmbReader", flags).GetValue(visual);
                        // The shown key is read before the new choice is written, so shown holds
                        // the state the dialog was opened with.
                        shown.Add(readers.SelectedKey);
                        readers.SelectedKey = choice;
                        var panel = typeof(FormCardSoft).GetField("okCancelPanel1", flags).GetValue(form);
                        ((Button)panel.GetType().GetProperty("OKButton").GetValue(panel)).PerformClick();
                    };
                    timer.Start();
                    var groups = (ListBox)typeof(AccessControl).GetField("lstGroups", flags).GetValue(page);
                    // DoEvents runs pending messages before the group is selected; btnEdit_Click
                    // then blocks in the dialog until the tick presses OK.
                    void Edit()
                    {
                        Application.DoEvents();
                        groups.SelectedItem = family;
                        typeof(AccessControl).GetMethod("btnEdit_Click", flags).Invoke(page, new object[] { null, EventArgs.Empty });
                    }
                    Edit();
                    // After all readers has been chosen, the table holds a global access item for
                    // the group's address.
                    Assert.Contains(table.GlobalAccessItems.Values, x => x.UserOrGroupId.Equals(family.Address));
                    choice = 0;
                    // Trace of shown: the first dialog opens with 1 and is set to 1; the second
                    // opens with 1 and is set to 0; the third opens with 0. That gives { 1, 1, 0
                    // }.
                    Edit();
                    Edit();
                }
                Assert.Equal(new[] { 1, 1, 0 }, shown);
                // No access must also drop the global access item that the first edit created.
                Assert.DoesNotContain(table.GlobalAccessItems.Values, x => x.UserOrGroupId.Equals(family.Address));
                // Returns the main form to the Prosoft view at the end.
                typeof(FormMain).GetMethod("tsbProsoft_Click", flags).Invoke(main, new object[] { null, EventArgs.Empty });
            });
        }

        // Access control > Edit access rules for a group: the card reader dialog opens, the step
        // works in it and OK closes it.
        private static void EditAccessRules(FormMain main, be.cyladex.nbtfile.users.Group group, Action<object> step)
        {
            // Receives the rule visual of the dialog as an object, so the step must reach its
            // controls by reflection too.
            var flags = BindingFlags.Instance | BindingFlags.NonPublic;
            typeof(FormMain).GetMethod("tsbCardsoft_Click", flags).Invoke(main, new object[] { null, EventArgs.Empty });
            var soft = (MainUserSoft)typeof(FormMain).GetField("userSoft", flags).GetValue(main);
            typeof(MainUserSoft).GetMethod("btnAccessControl_Click", flags).Invoke(soft, new object[] { null, EventArgs.Empty });
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.OfType<FormCardSoft>().FirstOrDefault();
                    if (form == null || !form.Visible) return;
                    // Stopped before the step, so the step and the OK press run once even if the
                    // next tick comes while they are still running.
                    timer.Stop();
                    // The step runs on the UI thread inside the dialog's modal loop, before OK is
                    // pressed.
                    step(typeof(FormCardSoft).GetField("accesRuleVisual1", flags).GetValue(form));
                    ((Button)form.AcceptButton).PerformClick();
                };
                timer.Start();
                // Pending messages are run before the group is selected in the page's list.
                Application.DoEvents();
                ((ListBox)typeof(AccessControl).GetField("lstGroups", flags).GetValue(soft.accessControl)).SelectedItem = group;
                typeof(AccessControl).GetMethod("btnEdit_Click", flags).Invoke(soft.accessControl, new object[] { null, EventArgs.Empty });
            }
            // Back to the Prosoft view, so callers save or assert from the same view each time.
            typeof(FormMain).GetMethod("tsbProsoft_Click", flags).Invoke(main, new object[] { null, EventArgs.Empty });
        }

        // Access control: a group given all readers keeps its Deny on a protected item, also after
        // the project is saved and opened again.
        [Fact]
        public void AllReadersForAGroupKeepsItsDenyOnAProtectedItem()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                // The flag is created on the active central unit and added, so it is the protected
                // item the deny rule names.
                var flag = manager.CreateFlag(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                manager.AddFlag(flag);
                manager.DoipTable.UserTable.AddGroup("Family");
                var family = manager.DoipTable.UserTable.Groups.Values.Single(x => x.Name == "Family");
                var deny = new be.cyladex.nbtfile.users.PermissionRule(family.Address, be.cyladex.nbtfile.users.PermissionRule.Type.Denied, flag.Address);
                // Stored under its own hash code as the key.
                manager.DoipTable.PermmissionsTable.PermissionRules.Add(deny.GetHashCode(), deny);
                // Re-reads the table through ProsoftWorkspaceContext.Current and not through the
                // captured manager, so after SaveAndReopen it checks the table then in use.
                // Contains uses Equals, so a loaded rule matches only if PermissionRule equality
                // covers its values.
                bool Denied() => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.PermmissionsTable.PermissionRules.Values.Contains(deny);
                // Setting the reader key to 1 chooses all readers; the deny rule must not be
                // removed by that OK.
                EditAccessRules(main, family, visual => ((TTComboBox)visual.GetType().GetField("cmbReader", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(visual)).SelectedKey = 1);
                Assert.True(Denied());
                EditingJobTests.SaveAndReopen(main);
                Assert.True(Denied());
            });
        }

        // Access control: a rule for all readers, whose function dims a dimmer with fades, comes
        // back as set after the project, which has a card reader, is saved and opened again.
        [Fact]
        public void AnAllReadersRuleIsKeptThroughSaveAndReopen()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var flags = BindingFlags.Instance | BindingFlags.NonPublic;
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var unit = ProsoftWorkspaceContext.Current.ActiveCentralUnit;
                manager.AddInputInterface(manager.CreateInputInterface(35, unit));
                // The first dimmer of the new output interface is the source the rule's function
                // will dim.
                var dimmer = manager.AddOutputInterface(manager.CreateOutputInterface(204, unit)).mDimmers.Values[0].Address;
                var set = new TTFncSet(dimmer, Actions.DIMLVL, 255, 0);
                // Different fade speeds in and out let the final assert tell the two apart.
                set.SetFadeIn(FadeSpeed.Fade2);
                set.SetFadeOut(FadeSpeed.Fade4);
                manager.DoipTable.UserTable.AddGroup("Family");
                int reader = -1;
                TTFncSet shown = null;
                // Reaches the function picker through the rule visual's readerVisual1 field.
                FncSelector Function(object visual)
                {
                    var readerVisual = visual.GetType().GetField("readerVisual1", flags).GetValue(visual);
                    return (FncSelector)typeof(ReaderVisual).GetField("fncSelectorFunction", flags).GetValue(readerVisual);
                }
                EditAccessRules(main, manager.DoipTable.UserTable.Groups.Values.Single(x => x.Name == "Family"), visual =>
                {
                    ((TTComboBox)visual.GetType().GetField("cmbReader", flags).GetValue(visual)).SelectedKey = 1;
                    // setFncSet alone only fills the picker; invoking the reader visual's changed
                    // handler carries the set into the rule, as a user change would.
                    Function(visual).setFncSet(set);
                    typeof(ReaderVisual).GetMethod("fncSelectorFunction_Changed", flags).Invoke(visual.GetType().GetField("readerVisual1", flags).GetValue(visual), new object[] { Function(visual) });
                });
                EditingJobTests.SaveAndReopen(main);
                var table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                // The group is looked up again in the reopened table, since the earlier group
                // object belongs to the table from before the save.
                EditAccessRules(main, table.UserTable.Groups.Values.Single(x => x.Name == "Family"), visual =>
                {
                    reader = ((TTComboBox)visual.GetType().GetField("cmbReader", flags).GetValue(visual)).SelectedKey;
                    shown = Function(visual).GetTTFncSet();
                });
                Assert.Equal(1, reader);
                // The source, action and fades are compared field by field, not the sets as whole
                // objects.
                Assert.Equal(new object[] { dimmer, Actions.DIMLVL, FadeSpeed.Fade2, FadeSpeed.Fade4 }, new object[] { shown.GetSourceAdres(), shown.Act, shown.GetFadeIn(), shown.GetFadeOut() });
            });
        }

        // Access control: a group switched from no access to all readers, twice, keeps the rule it
        // is given for all readers, and another group keeps its own, also after the project is
        // saved and opened again.
        [Fact]
        public void AGroupSwitchedFromNoAccessToAllReadersKeepsItsRuleAndAnothersStays()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var flags = BindingFlags.Instance | BindingFlags.NonPublic;
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var unit = ProsoftWorkspaceContext.Current.ActiveCentralUnit;
                manager.AddInputInterface(manager.CreateInputInterface(35, unit));
                // The addresses of all dimmers of the output interface; the test uses the first
                // two.
                var dimmers = manager.AddOutputInterface(manager.CreateOutputInterface(204, unit)).mDimmers.Values.Select(x => x.Address).ToList();
                manager.DoipTable.UserTable.AddGroup("Family");
                manager.DoipTable.UserTable.AddGroup("Guests");
                // Looks the group up through ProsoftWorkspaceContext.Current each time, so it
                // still finds it after SaveAndReopen.
                be.cyladex.nbtfile.users.Group Group(string name) => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.UserTable.Groups.Values.Single(x => x.Name == name);
                void Choose(string group, int reader, TTAdres dimmer) => EditAccessRules(main, Group(group), visual =>
                {
                    ((TTComboBox)visual.GetType().GetField("cmbReader", flags).GetValue(visual)).SelectedKey = reader;
                    // A null dimmer means no access: only the reader key is set and no function is
                    // given.
                    if (dimmer == null) return;
                    var readerVisual = visual.GetType().GetField("readerVisual1", flags).GetValue(visual);
                    var function = (FncSelector)typeof(ReaderVisual).GetField("fncSelectorFunction", flags).GetValue(readerVisual);
                    function.setFncSet(new TTFncSet(dimmer, Actions.DIMLVL, 255, 0));
                    typeof(ReaderVisual).GetMethod("fncSelectorFunction_Changed", flags).Invoke(readerVisual, new object[] { function });
                });
                // Single requires each group to hold exactly one rule. The rules flatten to reader
                // key and source address, Family first and then Guests.
                object[] Rules() => new[] { "Family", "Guests" }.Select(x => Group(x).getAccessRulesList(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable).Single())
                    .SelectMany(x => new object[] { x.ReaderKey, x.Function.GetSourceAdres() }).ToArray();
                // Guests is set first, so the later edits of Family must leave it untouched.
                Choose("Guests", 1, dimmers[1]);
                for (int i = 0; i < 2; i++)
                {
                    // Each round goes to no access and then back to all readers with the first
                    // dimmer; after two rounds Family must still have only one rule.
                    Choose("Family", 0, null);
                    Choose("Family", 1, dimmers[0]);
                }
                Assert.Equal(new object[] { 1, dimmers[0], 1, dimmers[1] }, Rules());
                EditingJobTests.SaveAndReopen(main);
                Assert.Equal(new object[] { 1, dimmers[0], 1, dimmers[1] }, Rules());
            });
        }

        // Extra > Options > Activate user functions, then the user functions page: it lists the
        // project's users and card readers, and a flag picked for a user at a reader is the user's
        // function there.
        [Fact]
        public void AUserGetsAFunctionAtACardReader()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var flags = BindingFlags.Instance | BindingFlags.NonPublic;
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var unit = ProsoftWorkspaceContext.Current.ActiveCentralUnit;
                manager.AddInputInterface(manager.CreateInputInterface(35, unit));
                var flag = manager.CreateFlag(unit.Nr);
                manager.AddFlag(flag);
                var alice = manager.CreateUser();
                alice.Name = "Alice";
                manager.AddUser(alice);
                // The options dialog is modal, so the timer checks it and presses OK while
                // Options_Click blocks.
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        var form = Application.OpenForms.OfType<FormOption>().FirstOrDefault();
                        // Waits until the options dialog is open.
                        if (form == null) return;
                        timer.Stop();
                        ((CheckBox)typeof(FormOption).GetField("chkActivateUserFunctions", flags).GetValue(form)).Checked = true;
                        ((Button)form.AcceptButton).PerformClick();
                    };
                    timer.Start();
                    typeof(FormMain).GetMethod("Options_Click", flags).Invoke(main, new object[] { null, null });
                }
                // Switches to the card software view and to its user functions page, which fills
                // soft.userFunctions.
                typeof(FormMain).GetMethod("tsbCardsoft_Click", flags).Invoke(main, new object[] { null, EventArgs.Empty });
                var soft = (MainUserSoft)typeof(FormMain).GetField("userSoft", flags).GetValue(main);
                typeof(MainUserSoft).GetMethod("btnNavUserFunctions_Click", flags).Invoke(soft, new object[] { null, EventArgs.Empty });
                var users = (ListBox)typeof(UserFunctions).GetField("lbUsers", flags).GetValue(soft.userFunctions);
                var readers = (DataGridView)typeof(UserFunctions).GetField("dgrAccessControls", flags).GetValue(soft.userFunctions);
                // Only Alice is expected, not the guest user that the users page lists.
                Assert.Equal(new[] { "Alice" }, users.Items.Cast<object>().Select(x => x.ToString()));
                // Selecting the first reader row makes it the reader that the picked function is
                // stored for.
                readers.Rows[0].Selected = true;
                var selector = (FncSelector)typeof(UserFunctions).GetField("fncSelector", flags).GetValue(soft.userFunctions);
                selector.setFncSet(new TTFncSet(flag.Address.mFnc, flag.Address.mNr, flag.Address.CentralUnit, Actions.ALL, 0xFF, 0), -1, true, false);
                // As with the access rules, the changed handler must run for the picked flag to
                // reach the reader.
                typeof(UserFunctions).GetMethod("fncSelector_Changed", flags).Invoke(soft.userFunctions, new object[] { selector });
                // Single shows the project has exactly one access control reader, the one that
                // comes with the input interface added above.
                var reader = manager.DoipTable.GetFunctionList<TTAccessControl>(Functions.ACCESS_CONTROL, false).Select(x => x.Value).Single();
                Assert.Equal(flag.Address, reader.UserFunctionItems.Single(x => x.UserId.Equals(alice.Address)).Function.GetSourceAdres());
                typeof(FormMain).GetMethod("tsbProsoft_Click", flags).Invoke(main, new object[] { null, EventArgs.Empty });
            });
        }

        // The function pickers of the user functions (parent 58), the access rules (the card
        // reader's CARDSOFT) and the protected items (no parent) list the project's function kinds.
        [Theory]
        [InlineData(58)]
        [InlineData((int)Functions.CARDSOFT)]
        [InlineData(0)]
        public void EachCardSoftFunctionPickerListsTheProjectsFunctionKinds(int parent)
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                // The picker is not placed on a form, and the using disposes it.
                using (var selector = new FncSelector())
                {
                    selector.setParentFnc(parent);
                    selector.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
                    selector.setFncSet(new TTFncSet());
                    var combo = (TTComboBox)typeof(FncSelector).GetField("cmbFunction", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(selector);
                    // Collects the function kind index of each entry in the picker's combo.
                    var kinds = combo.Items.Cast<CmbObject>().Select(x => x.Index).ToList();
                    // REL and LMD must be offered for every parent value of the theory.
                    Assert.Contains((int)Functions.REL, kinds);
                    Assert.Contains((int)Functions.LMD, kinds);
                }
            });
        }

        // CardSoft > Permissions > Add protected item: a flag denied to the group Family is listed
        // as denied for Family and allowed for Friends, left on Allow, and so it comes back after
        // the project is saved and opened again. The no-group row, which the table denies itself,
        // is not offered.
        [Fact]
        public void ADenyOnAProtectedItemIsShownAndKept()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var flags = BindingFlags.Instance | BindingFlags.NonPublic;
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var flag = manager.CreateFlag(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                manager.AddFlag(flag);
                manager.DoipTable.UserTable.AddGroup("Family");
                manager.DoipTable.UserTable.AddGroup("Friends");
                // Holds the group names the dialog offered, read before Family is changed.
                string[] offered = null;
                typeof(FormMain).GetMethod("tsbCardsoft_Click", flags).Invoke(main, new object[] { null, EventArgs.Empty });
                var soft = (MainUserSoft)typeof(FormMain).GetField("userSoft", flags).GetValue(main);
                // Opens the permissions page again on each call, so the rows reflect the table at
                // that moment; it returns null when the group has no row.
                bool? Allowed(string group)
                {
                    typeof(MainUserSoft).GetMethod("btnNavPermissons_Click", flags).Invoke(soft, new object[] { null, EventArgs.Empty });
                    var rows = (BindingSource)typeof(ProtectedItems).GetField("itemPermissionsViewBindingSource", flags).GetValue(soft.protectedItems);
                    return rows.OfType<ItemPermissionsView>().SingleOrDefault(x => x.GroupName == group)?.IsAllowed;
                }
                // The dialog named by nameof is answered by the callback while the add handler
                // blocks; the using ends that once the handler returns.
                using (GuiDialogTests.Answer(nameof(FormAddEditPermissionRules), form =>
                {
                    var selector = (FncSelector)typeof(FormAddEditPermissionRules).GetField("fncSelectorItem", flags).GetValue(form);
                    // The created flag is picked as the protected item, and the changed handler
                    // then lists the groups for it.
                    selector.setFncSet(new TTFncSet(flag.Address.mFnc, flag.Address.mNr, flag.Address.CentralUnit, Actions.ALL, 0xFF, 0), -1, true, false);
                    typeof(FormAddEditPermissionRules).GetMethod("FncSelectorItem_Changed", flags).Invoke(form, new object[] { selector });
                    var groups = (DataGridView)typeof(FormAddEditPermissionRules).GetField("dgrGroups", flags).GetValue(form);
                    offered = groups.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
                    var family = groups.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "Family");
                    // Checks the third cell of Family's row, which marks Family as denied; Friends
                    // is left on Allow.
                    family.Cells[2].Value = true;
                    ((Button)form.AcceptButton).PerformClick();
                }))
                {
                    // Called only to open the permissions page so that soft.protectedItems is
                    // shown before the add click; its result is not used.
                    Allowed("Family");
                    typeof(ProtectedItems).GetMethod("btnAddProtectedItem_Click", flags).Invoke(soft.protectedItems, new object[] { null, EventArgs.Empty });
                }
                // Only Family and Friends are offered, not the no-group row.
                Assert.Equal(new[] { "Family", "Friends" }, offered);
                // Family reads as not allowed and Friends as allowed.
                Assert.Equal(new bool?[] { false, true }, new[] { Allowed("Family"), Allowed("Friends") });
                EditingJobTests.SaveAndReopen(main);
                // Both values are kept after the project is saved and opened again.
                Assert.Equal(new bool?[] { false, true }, new[] { Allowed("Family"), Allowed("Friends") });
                typeof(FormMain).GetMethod("tsbProsoft_Click", flags).Invoke(main, new object[] { null, EventArgs.Empty });
            });
        }
    }
}
