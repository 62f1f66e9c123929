using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.connection;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.prosoft.usercontrols;
using be.cyladex.prosoft.usercontrols.ViewModels;
using Xunit;

namespace Program.Tests
{
    // The "No Group Assigned" row of a protected item shows, after each Edit, the rule
    // the table holds and the unit gets for it.
    public class NoGroupPermissionRowTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // CardSoft > Permissions, a flag added with Friends denied: its Edit to all allowed shows
        // the no-group row green and nothing is transmitted for the flag; an Edit that denies
        // Friends again shows it red at once, as it is transmitted, and so after save and reopen.
        [Fact]
        public void TheNoGroupRowShowsWhatTheTableHoldsAfterEachEdit()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var flag = manager.CreateFlag(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                manager.AddFlag(flag);
                manager.DoipTable.UserTable.AddGroup("Family");
                manager.DoipTable.UserTable.AddGroup("Friends");
                typeof(FormMain).GetMethod("tsbCardsoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
                var soft = (MainUserSoft)typeof(FormMain).GetField("userSoft", Any).GetValue(main);
                typeof(MainUserSoft).GetMethod("btnNavPermissons_Click", Any).Invoke(soft, new object[] { null, EventArgs.Empty });
                bool NoGroupAllowed() => GuiDialogTests.Field<BindingSource>(soft.protectedItems, "itemPermissionsViewBindingSource").OfType<ItemPermissionsView>()
                    .Single(x => x.GroupName == "No Group Assigned").IsAllowed;
                // The flag's rule lines in the permissions.ini a Transmit leaves on the unit, once
                // the unit has restarted and runs again.
                string[] Sent()
                {
                    var restarted = false;
                    connection.PropertyChanged += (s, e) => restarted |= connection.ConnectionStatus == ConnectionStatus.NOT_CONNECTED;
                    Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                    CentralUnitTests.WaitFor(() => restarted && connection.ConnectionStatus == ConnectionStatus.RUNNING, 60);
                    return File.ReadAllLines(unit.Local("/cyladex/user/config/permissions.ini"))
                        .Where(x => x.EndsWith($";{flag.Address.CentralUnit};{flag.Address.mNr};deny") || x.EndsWith($";{flag.Address.CentralUnit};{flag.Address.mNr};allow")).ToArray();
                }
                // The Edit cell of the flag's rows: Friends' Allow (1) or Deny (2) ticked, OK.
                void Edit(int box)
                {
                    var grid = GuiDialogTests.Field<DataGridView>(soft.protectedItems, "dgrRulesPerItem");
                    grid.Rows[0].Selected = true;
                    using (GuiDialogTests.Answer(nameof(FormAddEditPermissionRules), form =>
                    {
                        GuiDialogTests.Field<DataGridView>(form, "dgrGroups").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "Friends").Cells[box].Value = true;
                        ((Button)form.AcceptButton).PerformClick();
                    }))
                        typeof(ProtectedItems).GetMethod("dgrRulesPerItem_CellMouseClick", Any).Invoke(soft.protectedItems,
                            new object[] { grid, new DataGridViewCellMouseEventArgs(3, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                }

                PermissionEditAndDuplicateIconTests.AddProtectedItem(soft, flag, "Friends");
                Assert.False(NoGroupAllowed());

                Edit(1);
                Assert.True(NoGroupAllowed());
                Assert.Empty(Sent());

                Edit(2);
                Assert.False(NoGroupAllowed());
                Assert.Contains(Sent(), x => x.StartsWith("g;249;0;0;") && x.EndsWith(";deny"));

                EditingJobTests.SaveAndReopen(main);
                typeof(MainUserSoft).GetMethod("btnNavPermissons_Click", Any).Invoke(soft, new object[] { null, EventArgs.Empty });
                Assert.False(NoGroupAllowed());
                typeof(FormMain).GetMethod("tsbProsoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
            }));
        }
    }
}
