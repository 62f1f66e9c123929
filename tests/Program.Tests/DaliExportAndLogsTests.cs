/*
 * Two tests run the main window against a CentralUnitStandIn unit reached through
 * CentralUnitTests.Connected. The first adds a DALI output interface and transmits it, waiting for
 * the unit to restart. It then renames the two ballasts a new installation finds on the DaliSoft
 * tab and exports them. It checks that the names land in that same interface object, reach the
 * unit's config folder on a second Transmit, and survive save and reopen. The second writes one
 * dated log file on the unit, asks Get Logs for that day, and checks the single matching ZIP
 * entry's name.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using be.cyladex.connection;
using be.cyladex.dalitable.prototcol;
using be.cyladex.dalitable.prototcol.Discoverer;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip.interfaces;
using System.Windows.Forms;
using Xunit;

namespace Program.Tests
{
    // DaliSoft's export into the project's own DALI interface, as the stand-in's module stands where
    // the configuration sent puts it; and the unit's log in a Get Logs ZIP.
    public class DaliExportAndLogsTests
    {
        /// <summary>
        /// Assert.Single fails on none or on more than one interface of kind 239, so each call also
        /// proves the export added no second interface.
        /// </summary>
        private static OutputInterface Dali() =>
            Assert.Single(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces.Values, x => x.GetKind() == 239);

        // A TDS13621 at O20, transmitted, is the interface DaliSoft lists; two ballasts renamed
        // after a new installation are exported into it (no second interface), go to the unit with
        // it on the next Transmit and are kept through save and reopen.
        [Fact]
        public void TheExportNamesTheBallastsInTheTransmittedDaliInterface()
        {
            // The unit starts with two ballasts on its line, at short addresses 7 and 30.
            using (var unit = new CentralUnitStandIn("--ballasts 7,30"))
                MainWindow.Run(main =>
                {
                    CentralUnitTests.Connected(main, connection =>
                    {
                        var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                        var hall = manager.CreateOutputInterface(239, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                        hall.BusAddress = new BusAdres(1, 1, 120);
                        manager.AddOutputInterface(hall);
                        var restarted = false;
                        // The flag is set only if some change is seen while NOT_CONNECTED, so
                        // together with RUNNING below it means the connection dropped and came
                        // back after the Transmit.
                        connection.PropertyChanged += (s, e) => restarted |= connection.ConnectionStatus == ConnectionStatus.NOT_CONNECTED;
                        Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                        CentralUnitTests.WaitFor(() => restarted && connection.ConnectionStatus == ConnectionStatus.RUNNING, 60);

                        DaliSoftTests.Click(main, "tsbDaliSoft_Click");
                        var dali = CentralUnitTests.Field<UcDaliAddressing>(main, "ucDaliSoft");
                        var devices = CentralUnitTests.Field<ComboBox>(dali, "cmbDaliDevices");
                        // The job must not start before the combo shows the device at the hall's
                        // bus address and the button is enabled, or it would not run against this
                        // interface.
                        CentralUnitTests.WaitFor(() => (devices.SelectedItem as AutoBusDeviceInfo)?.InterfaceInfo.BusAdres.Equals(hall.BusAddress) == true
                                                       && CentralUnitTests.Field<Button>(dali, "btnSetupNewInstallation").Enabled, 30);
                        DaliSoftTests.Run(dali, "btnSetupNewInstallation_Click");
                        CentralUnitTests.WaitFor(() => DaliSoftTests.Listed(dali).Count == 2, 30);
                        // Ordered by address, so after the readdressing from 0 "Gang" goes to
                        // address 0 and "Keuken" to 1.
                        var rows = CentralUnitTests.Field<BindingSource>(dali, "daliBallastInfoBindingSource").OfType<DaliDriverInfo>().OrderBy(x => x.Adress).ToList();
                        rows[0].Name = "Gang";
                        rows[1].Name = "Keuken";
                        DaliSoftTests.Click(dali, "btnExport_Click");
                        DaliSoftTests.Click(main, "tsbProsoft_Click");

                        // Same object, not just an equal one: the export filled the existing
                        // interface instead of creating one.
                        Assert.Same(hall, Dali());
                        Assert.Equal(new[] { "Gang", "Keuken" }, hall.mDaliTable.UnassignedBallastNames.OrderBy(x => x.Key).Select(x => x.Value));
                        Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                        // Every file in the interface's config folder on the unit is read; one of
                        // them must hold both names.
                        var sent = Directory.GetFiles(unit.Local("/cyladex/dali/config/interface4472")).Select(File.ReadAllText).ToList();
                        Assert.Contains(sent, x => x.Contains("Gang") && x.Contains("Keuken"));
                    });
                    EditingJobTests.SaveAndReopen(main);
                    // Fetched again from the current context after the reopen, not through hall.
                    Assert.Equal(new BusAdres(1, 1, 120), Dali().BusAddress);
                    Assert.Equal(new[] { "Gang", "Keuken" }, Dali().mDaliTable.UnassignedBallastNames.OrderBy(x => x.Key).Select(x => x.Value));
                });
        }

        // The unit's log goes into the ZIP as a log file of its own name, with the day's lines.
        [Fact]
        public void GetLogsPutsTheUnitsLogInAPlainLogFile()
        {
            using (var unit = new CentralUnitStandIn())
                MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
                {
                    Directory.CreateDirectory(unit.Local("/var/log/cyladex"));
                    // One log file for 3 January 2026, the only day asked below.
                    File.WriteAllText(unit.Local("/var/log/cyladex/main.2026-01-03.log"), "third of January");
                    // The dump path has a space in it, and the name given here decides the entry
                    // name checked below.
                    var logs = ProsoftWorkspaceContext.Current.GetLogsForDaysAndDump(connection, Path.Combine(unit.Root, "fjord logs.zip"), new[] { new DateTime(2026, 1, 3) }, null);
                    CentralUnitTests.WaitFor(() => logs.IsCompleted, 60);
                    // Item2 of the finished task's result holds the ZIP bytes.
                    using (var archive = new ZipArchive(new MemoryStream(logs.Result.Item2)))
                    {
                        // Exactly one entry may contain the day's text; other entries without it
                        // are allowed.
                        var log = Assert.Single(archive.Entries, x => new StreamReader(x.Open()).ReadToEnd().Contains("third of January"));
                        // The entry takes the dump's name with .log in place of .zip: "fjord
                        // logs.zip" gives "fjord logs.log".
                        Assert.Equal("fjord logs.log", log.FullName);
                    }
                }));
        }
    }
}
