using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.connection;
using be.cyladex.nbtbase.forms;
using Xunit;

namespace Program.Tests
{
    // Transmit with the upgrades ticked installs the shipped bundles on a unit that has
    // older ones.
    public class TransmitUpgradeTests
    {
        // The items of the Transmit dialog's unit panel, "*" before a ticked one.
        private static string[] Offered(FormCom form)
        {
            var list = CentralUnitTests.Field<CheckedListBox>(form.Controls.Find("pnlConnections", true)[0].Controls.OfType<ConnectionDisplay>().Single(), "clbTables");
            return list.Items.Cast<object>().Select(x => (list.CheckedItems.Contains(x) ? "*" : "") + x).ToArray();
        }

        // A unit with older application, tunnel and firmware is offered their upgrades; Transmit
        // ends completed, the unit holds the shipped versions and the configuration, and Transmit
        // offers no upgrade any more.
        [Fact]
        public void TransmitWithTheUpgradesInstallsTheShippedBundles()
        {
            var installed = new[] { ("doip-bundle", "4.9.0", "5.0.0"), ("tunnel", "0.9.0", "1.0.0"), ("firmware-bundle", "4.9.0", "5.0.0") };
            using (var unit = new CentralUnitStandIn())
            {
                foreach (var (name, old, _) in installed)
                    File.WriteAllText(unit.Local("/var/lib/rpm/installed/" + name), old + "\n");
                MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
                {
                    using (var form = new FormCom(main))
                    {
                        form.Show();
                        Assert.Equal(new[] { "*NBTTables", "*Install new tunnel", "*Install new firmware", "*Upgrade" }, Offered(form));
                        typeof(FormCom).GetMethod("btnStart_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                        CentralUnitTests.WaitFor(() => CentralUnitTests.Field<Button>(form, "btnClose").Enabled, 180);
                        Assert.Equal("Transmit completed.", CentralUnitTests.Field<Label>(form, "lblResult").Text);
                    }
                    foreach (var (name, _, shipped) in installed)
                        Assert.Equal(name + " " + shipped + "\n", name + " " + File.ReadAllText(unit.Local("/var/lib/rpm/installed/" + name)));
                    Assert.True(File.Exists(unit.Local("/cyladex/doip/config/local.ini")));
                    CentralUnitTests.WaitFor(() => connection.ConnectionStatus == ConnectionStatus.RUNNING);
                    Assert.Equal(new Version(5, 0, 0), connection.ApplicationVersion);
                    using (var form = new FormCom(main))
                        Assert.Equal(new[] { "*NBTTables" }, Offered(form));
                }));
            }
        }
    }
}
