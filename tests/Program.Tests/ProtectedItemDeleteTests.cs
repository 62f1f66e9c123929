using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.prosoft.usercontrols;
using be.cyladex.prosoft.usercontrols.ViewModels;
using Xunit;

namespace Program.Tests
{
    public class ProtectedItemDeleteTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // CardSoft > Permissions with two groups and two protected flags: a click on the last
        // item's Delete cell takes its rows away at once, the main window goes on, and only the
        // other item is listed after the project is saved and opened again.
        [Fact]
        public void DeletingAProtectedItemRemovesItsRowsAndTheProgramGoesOn()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                manager.DoipTable.UserTable.AddGroup("Family");
                manager.DoipTable.UserTable.AddGroup("Friends");
                typeof(FormMain).GetMethod("tsbCardsoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
                var soft = (MainUserSoft)typeof(FormMain).GetField("userSoft", Any).GetValue(main);
                typeof(MainUserSoft).GetMethod("btnNavPermissons_Click", Any).Invoke(soft, new object[] { null, EventArgs.Empty });
                for (int i = 0; i < 2; i++)
                {
                    var flag = manager.CreateFlag(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                    manager.AddFlag(flag);
                    // Family is denied, which makes the flag a protected item.
                    PermissionEditAndDuplicateIconTests.AddProtectedItem(soft, flag, "Family");
                }
                var grid = GuiDialogTests.Field<DataGridView>(soft.protectedItems, "dgrRulesPerItem");
                string Item(DataGridViewRow r) => ((ItemPermissionsView)r.DataBoundItem).ItemName;
                string[] Items() => grid.Rows.Cast<DataGridViewRow>().Select(Item).Distinct().ToArray();
                Assert.Equal(2, Items().Length);
                var kept = Items()[0];

                // A click on the last item's Delete cell, through the grid's own mouse handling.
                var cell = grid.GetCellDisplayRectangle(4, grid.Rows.Cast<DataGridViewRow>().First(r => Item(r) != kept).Index, false);
                var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
                foreach (var step in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                    typeof(DataGridView).GetMethod(step, Any).Invoke(grid, new object[] { click });
                for (int i = 0; i < 200 && Items().Length > 1; i++) { Application.DoEvents(); Thread.Sleep(25); }
                Assert.Equal(new[] { kept }, Items());
                Assert.True(main.Visible);

                EditingJobTests.SaveAndReopen(main);
                typeof(MainUserSoft).GetMethod("btnNavPermissons_Click", Any).Invoke(soft, new object[] { null, EventArgs.Empty });
                Assert.Equal(new[] { kept }, Items());
                typeof(FormMain).GetMethod("tsbProsoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
            });
        }
    }
}
