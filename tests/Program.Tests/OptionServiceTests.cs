using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    // Extra > Options > Option, box "Service": Auto Start and No Act Alarm (selectors
    // with parent 53, the system services).
    public class OptionServiceTests
    {
        // Extra > Options with the steps run on the open dialog, which they close.
        private static void Options(FormMain main, Action<Form> steps)
        {
            // Answer is set up before Options_Click is invoked, so the steps can act on the dialog
            // that this call opens.
            using (GuiDialogTests.Answer("FormOption", steps))
                typeof(FormMain).GetMethod("Options_Click", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(main, new object[] { null, null });
        }

        // Picks in each of the selector's boxes the entry whose text holds the text.
        private static void Pick(FncSelector selector, params (string box, string text)[] picks)
        {
            foreach (var (box, text) in picks)
            {
                var combo = GuiDialogTests.Field<ComboBox>(selector, box);
                // The first entry whose text contains the given text is picked by substring, not
                // by exact match. If no entry matches, FindIndex gives -1, and setting
                // SelectedIndex to -1 leaves the box with no selection.
                combo.SelectedIndex = combo.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Contains(text));
            }
        }

        /// <summary>
        /// Gives "function|load", for example "Relay|…Start16", the form matched by the regex
        /// assertions below.
        /// </summary>
        private static string Shown(FncSelector selector) =>
            GuiDialogTests.Field<ComboBox>(selector, "cmbFunction").Text + "|" + GuiDialogTests.Field<ComboBox>(selector, "cmbLoad").Text;

        // Both kind boxes list None and Relay; a relay picked in each is kept after OK, save and
        // reopen, and Transmit writes it under the service's F;53;7 / F;53;8 line.
        [Fact]
        public void AServicesRelayIsOfferedKeptAndTransmitted()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var relays = manager.CreateOutputInterface(159, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                // The first two relays are renamed so the load boxes can find them by text.
                relays.mRelays.Values[0].Name = "Start16";
                relays.mRelays.Values[1].Name = "Rust16";
                manager.AddOutputInterface(relays);
                // Filled inside the dialog steps and asserted only after Options returns.
                string[] startKinds = null, alarmKinds = null;
                Options(main, f =>
                {
                    startKinds = GuiDialogTests.Field<ComboBox>(GuiDialogTests.Field<FncSelector>(f, "fncSelector1"), "cmbFunction").Items.Cast<object>().Select(x => x.ToString()).ToArray();
                    alarmKinds = GuiDialogTests.Field<ComboBox>(GuiDialogTests.Field<FncSelector>(f, "fncSelector2"), "cmbFunction").Items.Cast<object>().Select(x => x.ToString()).ToArray();
                    Pick(GuiDialogTests.Field<FncSelector>(f, "fncSelector1"), ("cmbFunction", "Relay"), ("cmbLoad", "Start16"));
                    Pick(GuiDialogTests.Field<FncSelector>(f, "fncSelector2"), ("cmbFunction", "Relay"), ("cmbLoad", "Rust16"));
                    ((Button)f.AcceptButton).PerformClick();
                });
                // The second Options call runs on the reopened project, so it shows what the saved
                // file kept.
                EditingJobTests.SaveAndReopen(main);
                string start = null, alarm = null;
                Options(main, f =>
                {
                    start = Shown(GuiDialogTests.Field<FncSelector>(f, "fncSelector1"));
                    alarm = Shown(GuiDialogTests.Field<FncSelector>(f, "fncSelector2"));
                    ((Button)f.CancelButton).PerformClick();
                });
                CentralUnitTests.ConnectReopened();
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                // Carriage returns are removed so that splitting on '\n' gives clean lines whether
                // the file uses CRLF or LF.
                var lines = File.ReadAllText(unit.Local("/cyladex/doip/config/local.ini")).Replace("\r", "").Split('\n');
                // Returns the line right after the first line that starts with the service header.
                // If the header is missing it gives null, and the StartsWith assertions below then
                // fail.
                string Under(string service) => lines.SkipWhile(x => !x.StartsWith(service)).Skip(1).FirstOrDefault();
                Assert.Contains("None", startKinds);
                Assert.Contains("Relay", startKinds);
                Assert.Contains("None", alarmKinds);
                Assert.Contains("Relay", alarmKinds);
                Assert.Matches("^Relay\\|.*Start16$", start);
                Assert.Matches("^Relay\\|.*Rust16$", alarm);
                // The expected form is "-;a;1;<unit number>;<relay load>;". Start uses relay 0 and
                // the alarm uses relay 1.
                Assert.StartsWith("-;a;1;" + connection.CentralUnit.Nr + ";" + relays.mRelays.Values[0].Load + ";", Under("F;53;7;"));
                Assert.StartsWith("-;a;1;" + connection.CentralUnit.Nr + ";" + relays.mRelays.Values[1].Load + ";", Under("F;53;8;"));
            }));
        }
    }
}
