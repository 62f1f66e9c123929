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
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.prosoft.usercontrols;
using Xunit;

namespace Program.Tests
{
    public class CardSoftTests
    {
        // Users and groups: the context menu adds a group and a user through their edit forms,
        // the page lists both, and the access rules of the group open in the card reader dialog
        // (whose rule grid row comes from AccessRuleListVisual.resx).
        [Fact]
        public void AGroupAndAUserAddedOnTheUsersPageAreListedAndTheGroupsRulesOpen()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var flags = BindingFlags.Instance | BindingFlags.NonPublic;
                var page = new UserTableManagement();
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    var top = Application.OpenForms.Cast<Form>().Last();
                    if (top is FormAddEditGroup group)
                    {
                        ((TextBox)typeof(FormAddEditGroup).GetField("txtName", flags).GetValue(group)).Text = "Family";
                        typeof(FormAddEditGroup).GetMethod("btnSave_Click", flags).Invoke(group, new object[] { null, EventArgs.Empty });
                    }
                    else if (top is FormAddEditUser user)
                    {
                        ((TextBox)typeof(FormAddEditUser).GetField("txtName", flags).GetValue(user)).Text = "Alice";
                        ((ComboBox)typeof(FormAddEditUser).GetField("cmbGroup", flags).GetValue(user)).SelectedIndex = 0;
                        typeof(FormAddEditUser).GetMethod("btnSave_Click", flags).Invoke(user, new object[] { null, EventArgs.Empty });
                    }
                    else if (top != main)
                        top.Close();
                };
                timer.Start();
                var menu = ((DataGridView)typeof(UserTableManagement).GetField("dgrUsers", flags).GetValue(page)).ContextMenuStrip;
                menu.Items[1].PerformClick();
                menu.Items[0].PerformClick();
                timer.Stop();
                var table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                Assert.Equal(new[] { "Family", "Alice" }, ((DataGridView)typeof(UserTableManagement).GetField("dgrUsers", flags).GetValue(page)).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                var family = table.UserTable.Groups.Values.Single();
                using (new FormCardSoft(main, family.getAccessRulesList(table), family)) { }
                page.Dispose();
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
                using (var selector = new FncSelector())
                {
                    selector.setParentFnc(parent);
                    selector.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
                    selector.setFncSet(new TTFncSet());
                    var combo = (TTComboBox)typeof(FncSelector).GetField("cmbFunction", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(selector);
                    var kinds = combo.Items.Cast<CmbObject>().Select(x => x.Index).ToList();
                    Assert.Contains((int)Functions.REL, kinds);
                    Assert.Contains((int)Functions.LMD, kinds);
                }
            });
        }
    }
}
