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
                        timer.Stop();
                        var zones = (ComboBox)typeof(FormOption).GetField("cmbTimeZone", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                        offered = zones.Items.Count;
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
    }
}
