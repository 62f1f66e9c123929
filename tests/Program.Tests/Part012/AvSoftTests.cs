using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    public class AvSoftTests
    {
        // The AV tab lists the AV interfaces and opens one for editing by switching the rows of
        // its table panel, whose row styles come from FrmALBENOR.resx.
        [Fact]
        public void TheAvTabOpensAnInterfaceForEditing()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var av = manager.CreateInputInterface(60, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                manager.AddInputInterface(av);
                var flags = BindingFlags.Instance | BindingFlags.NonPublic;
                main.GetType().GetMethod("tsbIRsoft_Click", flags).Invoke(main, new object[] { main, EventArgs.Empty });
                main.GetType().GetMethod("GotoAlbeNor", flags).Invoke(main, new object[] { av });
                var panel = main.GetType().GetField("pnlAlbeNor", flags).GetValue(main);
                var rows = ((TableLayoutPanel)panel.GetType().GetField("tableLayoutPanel1", flags).GetValue(panel)).RowStyles;
                Assert.Equal(new[] { 0f, 100f }, new[] { rows[0].Height, rows[2].Height });
            });
        }
    }
}
