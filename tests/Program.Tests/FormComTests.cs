using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    // The transmit and production dialogs on a new Domus project, whose one central unit is not connected.
    public class FormComTests
    {
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        private static ConnectionDisplay Display(FormCom form)
        {
            return form.Controls.Find("pnlConnections", true)[0].Controls.OfType<ConnectionDisplay>().Single();
        }

        // Transmit: one display per unit, its tables entry ticked, so the tables go; unticked, the
        // transmit asks nothing of the unit. Receive offers no artifacts.
        [Fact]
        public void TransmitTakesTheArtifactsTickedOnEachUnit()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                using (var transmit = new FormCom(main))
                using (var receive = new FormCom(main, false, false))
                {
                    var display = Display(transmit);
                    Assert.Equal(TransmitArtifacts.DoipConfig, display.GetSelectedTransmitArtifacts());

                    Field<CheckedListBox>(display, "clbTables").SetItemChecked(0, false);
                    Assert.Equal(TransmitArtifacts.None, display.GetSelectedTransmitArtifacts());
                    Assert.False(transmit.TransmiteFile().Result);
                    Assert.Equal("Nothing selected to transmit.", Field<Label>(transmit, "lblResult").Text);

                    Assert.Equal(TransmitArtifacts.None, Display(receive).GetSelectedTransmitArtifacts());
                }
            });
        }

        // The dialogs connect the units of a project made or opened as a file over the local network.
        [Fact]
        public void ANewProjectsUnitIsReachedOverTheLocalNetwork()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var connection = ProsoftWorkspaceContext.Current.GetCentralConnectionServices().Single();
                connection.CentralUnit.IpAdres = "127.0.0.1";
                var connect = ProsoftWorkspaceContext.Current.Connect(connection.CentralUnit.Nr, null, new KeyValuePair<string, object>("maximumRetries", 1));
                for (int i = 0; i < 400 && !connect.IsCompleted; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(25);
                }
                Assert.Equal(be.cyladex.communication.ConnectionMode.Local, connection.ConnectionMode);
            });
        }

        // Production always sends the tables, with the upgrades ticked beside them.
        [Fact]
        public void ProductionSendsTheTablesAndTheTickedUpgrades()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                using (var production = new FormProduction(main))
                {
                    var selected = typeof(FormProduction).GetMethod("SelectedArtifacts", BindingFlags.Instance | BindingFlags.NonPublic);
                    Assert.Equal(TransmitArtifacts.DoipConfig, selected.Invoke(production, null));
                    Field<CheckBox>(production, "chkFirmware").Checked = true;
                    Assert.Equal(TransmitArtifacts.DoipConfig | TransmitArtifacts.Firmware, selected.Invoke(production, null));
                }
            });
        }
    }
}
