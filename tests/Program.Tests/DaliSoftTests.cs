using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.dalitable.prototcol;
using be.cyladex.dalitable.prototcol.Discoverer;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using Timer = System.Windows.Forms.Timer;
using Xunit;

namespace Program.Tests
{
    // The DaliSoft tab's jobs against the DALI interface module of the central-unit stand-in and
    // the ballasts on its line.
    public class DaliSoftTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        internal static void Click(object control, string handler) =>
            control.GetType().GetMethod(handler, Private).Invoke(control, new object[] { null, EventArgs.Empty });

        // The stand-in's line, a ballast a line: its short address ("-" for none) and level.
        private static List<(string Short, int Level)> Line(CentralUnitStandIn unit) =>
            File.ReadAllLines(unit.Local("/cyladex/dali/ballasts")).Where(x => x.StartsWith("long ")).Select(x => x.Split(' ')).Select(x => (x[3], int.Parse(x[5]))).ToList();

        internal static List<byte> Listed(UcDaliAddressing dali) =>
            CentralUnitTests.Field<BindingSource>(dali, "daliBallastInfoBindingSource").OfType<DaliDriverInfo>().Select(x => x.Adress).OrderBy(x => x).ToList();

        // The ballasts listed, once the rows posted to the UI thread are in.
        private static void AssertListed(UcDaliAddressing dali, params byte[] addresses)
        {
            CentralUnitTests.WaitFor(() => Listed(dali).SequenceEqual(addresses), 30);
            Assert.Equal(addresses, Listed(dali));
        }

        // The DaliSoft tab of a project whose unit runs at the stand-in, with these ballasts on the
        // DALI line; the ProSoft tab is chosen again after the steps.
        private static void OnTheDaliTab(string ballasts, Action<FormMain, UcDaliAddressing, CentralUnitStandIn> steps)
        {
            using (var unit = new CentralUnitStandIn("--ballasts " + ballasts))
                MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
                {
                    Click(main, "tsbDaliSoft_Click");
                    try { steps(main, CentralUnitTests.Field<UcDaliAddressing>(main, "ucDaliSoft"), unit); }
                    finally { Click(main, "tsbProsoft_Click"); }
                }));
        }

        // A button's job, started as its click starts it, to its end (the critical section left);
        // its confirmation is answered OK.
        internal static void Run(UcDaliAddressing dali, string handler)
        {
            var done = false;
            System.ComponentModel.PropertyChangedEventHandler left = (s, e) => done |= !dali.IsExecutingCriticalSection;
            dali.PropertyChanged += left;
            using (var answer = new Timer { Interval = 200 })
            {
                answer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null) box.DialogResult = DialogResult.OK;
                };
                answer.Start();
                Click(dali, handler);
                CentralUnitTests.WaitFor(() => done, 120);
            }
            dali.PropertyChanged -= left;
            Assert.True(done);
        }

        private static void Select(UcDaliAddressing dali, byte address)
        {
            var grid = CentralUnitTests.Field<DataGridView>(dali, "dataGridView1");
            Func<DataGridViewRow> row = () => grid.Rows.Cast<DataGridViewRow>().SingleOrDefault(x => ((DaliDriverInfo)x.DataBoundItem).Adress == address);
            // Selected once the grid takes a click, also when the main window is held a moment by a dialog.
            CentralUnitTests.WaitFor(() => row() != null && grid.Enabled, 30);
            row().Selected = true;
        }

        // The DALI interface module behind the unit is listed and chosen.
        [Fact]
        public void TheDaliTabChoosesTheInterfaceBehindTheUnit()
        {
            OnTheDaliTab("1", (main, dali, unit) =>
            {
                var device = Assert.IsType<AutoBusDeviceInfo>(CentralUnitTests.Field<ComboBox>(dali, "cmbDaliDevices").SelectedItem);
                Assert.True(device.IsAlive);
                Assert.Equal(new BusAdres(1, 1, 120), device.InterfaceInfo.BusAdres);
                CentralUnitTests.WaitFor(() => CentralUnitTests.Field<Button>(dali, "btnSearch").Enabled, 30);
                Assert.True(CentralUnitTests.Field<Button>(dali, "btnSearch").Enabled);
            });
        }

        // The search lists the ballasts with an address and gives one without the lowest free;
        // Export is then enabled.
        [Fact]
        public void TheSearchListsTheBallastsOnTheLine()
        {
            OnTheDaliTab("4,9,-", (main, dali, unit) =>
            {
                Run(dali, "btnSearch_Click");
                AssertListed(dali, 0, 4, 9);
                Assert.Equal(new[] { "0", "4", "9" }, Line(unit).Select(x => x.Short).OrderBy(x => int.Parse(x)));
                // The ballasts found can be exported.
                CentralUnitTests.WaitFor(() => CentralUnitTests.Field<Button>(dali, "btnExport").Enabled, 30);
                Assert.True(CentralUnitTests.Field<Button>(dali, "btnExport").Enabled);
            });
        }

        // A key pressed in the Devices box (Enter) leaves the interface shown chosen, and the
        // search still lists the ballasts.
        [Fact]
        public void TheSearchListsTheBallastsAfterAKeyInTheDevicesBox()
        {
            OnTheDaliTab("4,9", (main, dali, unit) =>
            {
                // The key as the window system hands it to the box (WM_CHAR).
                var box = CentralUnitTests.Field<ComboBox>(dali, "cmbDaliDevices");
                typeof(ComboBox).GetMethod("WndProc", Private).Invoke(box, new object[] { Message.Create(box.Handle, 0x0102, (IntPtr)'\r', IntPtr.Zero) });
                Run(dali, "btnSearch_Click");
                AssertListed(dali, 4, 9);
            });
        }

        // A search splits two ballasts that answer at one address (a double address).
        [Fact]
        public void TheSearchSplitsADoubleAddress()
        {
            OnTheDaliTab("3,3", (main, dali, unit) =>
            {
                Run(dali, "btnSearch_Click");
                AssertListed(dali, 0, 1);
                Assert.Equal(new[] { "0", "1" }, Line(unit).Select(x => x.Short).OrderBy(x => x));
            });
        }

        // A new installation clears every address and addresses all ballasts from 0.
        [Fact]
        public void ANewInstallationReaddressesAllBallasts()
        {
            OnTheDaliTab("7,30,-", (main, dali, unit) =>
            {
                Run(dali, "btnSetupNewInstallation_Click");
                AssertListed(dali, 0, 1, 2);
                Assert.Equal(new[] { "0", "1", "2" }, Line(unit).Select(x => x.Short).OrderBy(x => x));
            });
        }

        // A ballast's new address sticks on the ballast.
        [Fact]
        public void AChangedAddressSticksOnTheBallast()
        {
            OnTheDaliTab("4,9", (main, dali, unit) =>
            {
                Run(dali, "btnSearch_Click");
                Select(dali, 4);
                CentralUnitTests.Field<NumericUpDown>(dali, "numericUpDown2").Value = 20;
                Run(dali, "btnChangeAddress_Click");
                AssertListed(dali, 9, 20);
                Assert.Equal(new[] { "20", "9" }, Line(unit).Select(x => x.Short));
            });
        }

        // An address typed into the box (one key, as 3) is the one a Change gives, each time.
        [Fact]
        public void ATypedAddressIsTakenEachTime()
        {
            OnTheDaliTab("4,9", (main, dali, unit) =>
            {
                Run(dali, "btnSearch_Click");
                var typed = CentralUnitTests.Field<NumericUpDown>(dali, "numericUpDown2").Controls.OfType<TextBox>().Single();
                Select(dali, 4);
                typed.Text = "3";
                Run(dali, "btnChangeAddress_Click");
                Select(dali, 9);
                typed.Text = "5";
                Run(dali, "btnChangeAddress_Click");
                AssertListed(dali, 3, 5);
                Assert.Equal(new[] { "3", "5" }, Line(unit).Select(x => x.Short));
            });
        }

        // A reset ballast loses its address and is found again at the lowest free one.
        [Fact]
        public void AResetBallastGetsTheLowestFreeAddress()
        {
            OnTheDaliTab("4,9", (main, dali, unit) =>
            {
                Run(dali, "btnSearch_Click");
                Select(dali, 9);
                Run(dali, "btnResetAddress_Click");
                AssertListed(dali, 0, 4);
                Assert.Equal(new[] { "4", "0" }, Line(unit).Select(x => x.Short));
            });
        }

        // The ballast selected flashes four times and stays at full level, the others dark.
        [Fact]
        public void TheSelectedBallastBlinks()
        {
            OnTheDaliTab("4,9", (main, dali, unit) =>
            {
                Run(dali, "btnSearch_Click");
                Assert.Equal(new[] { 1, 1 }, Line(unit).Select(x => x.Level));
                Select(dali, 9);
                int flashes = 0, last = 1;
                CentralUnitTests.WaitFor(() =>
                {
                    var level = Line(unit)[1].Level;
                    if (level == 254 && last != 254) flashes++;
                    last = level;
                    return flashes == 4;
                }, 60);
                Assert.Equal(new[] { 0, 254 }, Line(unit).Select(x => x.Level));
            });
        }

        // Leaving the tab while a ballast blinks ends the interface's session for good.
        [Fact]
        public void LeavingTheTabEndsTheSessionAlsoDuringABlink()
        {
            OnTheDaliTab("4,9", (main, dali, unit) =>
            {
                Run(dali, "btnSearch_Click");
                Select(dali, 9);
                Click(main, "tsbProsoft_Click");
                // Closed, and still closed once a blink would have ended.
                CentralUnitTests.WaitFor(() => File.ReadAllLines(unit.Local("/cyladex/dali/ballasts")).Last() == "session closed", 30);
                CentralUnitTests.WaitFor(() => false, 8);
                Assert.Equal("session closed", File.ReadAllLines(unit.Local("/cyladex/dali/ballasts")).Last());
            });
        }

        // The ballasts found go into the project as a DALI output interface at the module's
        // address, once, also when the tab is left after the export.
        [Fact]
        public void TheBallastsAreExportedIntoTheProject()
        {
            OnTheDaliTab("7,30,-", (main, dali, unit) =>
            {
                Run(dali, "btnSetupNewInstallation_Click");
                CentralUnitTests.WaitFor(() => Listed(dali).Count == 3, 30);
                Click(dali, "btnExport_Click");
                Click(main, "tsbProsoft_Click");
                var dalis = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces.Values.Where(x => x.GetKind() == 239).ToList();
                var exported = Assert.Single(dalis);
                Assert.Equal(new BusAdres(1, 1, 120), exported.BusAddress);
                Assert.Equal(new[] { 0, 1, 2 }, exported.mDaliTable.UnassignedBallastNames.Keys);
            });
        }
    }
}
