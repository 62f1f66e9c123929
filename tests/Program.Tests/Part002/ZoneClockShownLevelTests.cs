using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;
using static Program.Tests.ThermostatClockTests;

namespace Program.Tests
{
    // Issue 88: a zone clock's level box shows DAY at first; a clock left at it is kept as DAY.
    public class ZoneClockShownLevelTests
    {
        // In the heated zone, Add Workday Clock with only the time set: the clock is held with
        // level DAY, its bar is drawn and the unit's workday table gets the sensor's preset 1.
        [Fact]
        public void AZoneClockLeftAtTheShownDayIsKeptAsDay()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                var cen = ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr;
                AddHeatedZone(main);
                ShowZone(main);
                string shown = null;
                using (var timer = new Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        if (!(Application.OpenForms.Cast<Form>().Last() is FormClock clock) || !clock.Visible) return;
                        timer.Stop();
                        shown = Field<ComboBox>(Field<FncSelector>(clock, "fncSelector1"), "cmbLevel").Text;
                        Field<DateTimePicker>(clock, "dateTimePicker2").Value = DateTime.Today.AddHours(6.5);
                        var panel = Field<object>(clock, "okCancelPanel1");
                        clock.BeginInvoke((Action)((IButtonControl)panel.GetType().GetProperty("OKButton").GetValue(panel)).PerformClick);
                    };
                    timer.Start();
                    typeof(FormMain).GetMethod("newWorkClocktoolStripButton_Click", Any).Invoke(main, new object[] { new ToolStripButton(), EventArgs.Empty });
                }
                Assert.Equal("DAY", shown);
                Assert.Equal(new[] { (byte)Presets.DAY }, Shown(main).Values.Select(x => x.mOutput.Lvl));
                Assert.Single(Field<TIMESOFT_Day_Panel>(main, "pnlMonday").Controls);
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                var sent = Directory.GetFiles(unit.Root, "*.ini", SearchOption.AllDirectories).SelectMany(File.ReadAllLines)
                    .Where(x => x.StartsWith("-;a;17;" + cen + ";")).Select(x => string.Join(";", x.Split(';').Skip(5)));
                Assert.Equal(new[] { (byte)Actions.SEND_CURRENT_HEATING_TEMP_SELECTED_ON_CHANNEL + ";" + (byte)Presets.DAY }, sent);
            }));
        }
    }
}
