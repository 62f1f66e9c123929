/*
 * Opens Extra > Options on a fresh DOMUS project and answers FormOption from a 100 ms WinForms
 * timer. The timer finds the open dialog, stops itself, edits one private field by reflection and
 * clicks OK. The timer starts before Options_Click is invoked, so it can act on the dialog that
 * call opens, and it is disposed when the using block ends. One test checks the time zone list and
 * the stored choice; the other checks a frost temperature through save and reopen.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    public class OptionsTests
    {
        // Extra > Options: the time zones come from zoneinfo/list.txt beside the program, and the one
        // chosen is the project's after OK.
        [Fact]
        public void TheChosenTimeZoneIsStoredInTheProject()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                int offered = 0;
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        var form = Application.OpenForms.OfType<FormOption>().FirstOrDefault();
                        if (form == null) return;
                        // Stopped before acting, so later ticks cannot answer a second time.
                        timer.Stop();
                        var zones = (ComboBox)typeof(FormOption).GetField("cmbTimeZone", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                        // The item count is taken inside the dialog and asserted only after it
                        // closes.
                        offered = zones.Items.Count;
                        // SelectedItem selects only an item equal to this string. If
                        // "Europe/Brussels" is not listed, nothing changes and the time zone
                        // assertion fails.
                        zones.SelectedItem = "Europe/Brussels";
                        ((Button)form.AcceptButton).PerformClick();
                    };
                    timer.Start();
                    typeof(FormMain).GetMethod("Options_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, null });
                }
                Assert.True(offered > 1);
                Assert.Equal("Europe/Brussels", ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.getTimeZone());
                // The dialog's OK gives the main window back.
                CentralUnitTests.WaitFor(() => main.Enabled, 30);
                Assert.True(main.Enabled);
            });
        }

        // Extra > Options > Sensor: a frost temperature typed in (Mono's box shows the text and
        // keeps its item selected) is the project's after OK and comes back from the saved file.
        [Fact]
        public void ATypedFrostTemperatureIsKeptThroughSaveAndReopen()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        var form = Application.OpenForms.OfType<FormOption>().FirstOrDefault();
                        if (form == null) return;
                        timer.Stop();
                        ((DomainUpDown)typeof(FormOption).GetField("dudFrost", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text = "7.5";
                        // The Leave handler is invoked by hand because setting Text in code does
                        // not move focus, so no Leave event would fire.
                        typeof(FormOption).GetMethod("dudFrost_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                        ((Button)form.AcceptButton).PerformClick();
                    };
                    timer.Start();
                    typeof(FormMain).GetMethod("Options_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, null });
                }
                EditingJobTests.SaveAndReopen(main);
                // The typed 7.5 is stored with 273 added, so the value read back is 280.5.
                Assert.Equal(7.5f + 273f, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.getVriesTempVal());
            });
        }
    }
}
