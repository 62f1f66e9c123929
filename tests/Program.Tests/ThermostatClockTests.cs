using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using Xunit;

namespace Program.Tests
{
    // Clocks added in a heated thermostat's TimeSoft zone are that zone's clocks.
    public class ThermostatClockTests
    {
        /// <summary>
        /// Reaches private and public instance members; every reflective lookup in this class uses
        /// it.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Reads a field by name. A wrong name makes GetField return null, so the call throws and
        /// the test fails at once.
        /// </summary>
        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        /// <summary>
        /// Calls an event handler by name with a null sender and empty args, as a click on its
        /// control would.
        /// </summary>
        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// Returns the clocks the main window would draw for its current view mode, so it only
        /// means something while TimeSoft is shown.
        /// </summary>
        private static SortedList<int, TTClockLine> Shown(FormMain main) =>
            (SortedList<int, TTClockLine>)typeof(FormMain).GetMethod("GetClocksForCurrentView", Any).Invoke(main, null);

        // TimeSoft > View > Show the thermostat clocks > the one heated zone.
        private static void ShowZone(FormMain main)
        {
            // TimeSoft must be entered first so that the thermostat menu holds one item per heated
            // zone.
            Click(main, "tsbTimesoft_Click");
            var zones = Field<ToolStripMenuItem>(main, "showThermostatClocksToolStripMenuItem").DropDownItems;
            Assert.Equal(1, zones.Count);
            zones[0].PerformClick();
            // Checks view mode and chosen sensor in one string: the mode as its number, and the
            // sensor name, which must equal the clicked item's text. A null mSensor gives an empty
            // name, so the compare fails instead of throwing.
            Assert.Equal((int)TimeSoftViewType.Thermostat + " " + zones[0].Text, Field<object>(main, "mViewMode") + " " + Field<TTDevice>(main, "mSensor")?.Name);
        }

        // Edit > Inputs > New > a TDS12150 whose Temp sensor heats the relay "Heater" of a new
        // output module: TimeSoft's one heated thermostat zone.
        private static OutputInterface AddHeatedZone(FormMain main)
        {
            var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
            // The module is created and registered before the input dialog opens, so its relay
            // "Heater" is in that dialog's load list.
            var module = manager.CreateOutputInterface(159, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
            module.mRelays.Values[0].Name = "Heater";
            manager.AddOutputInterface(module);
            using (var list = new FormList(main, 203))
            using (var timer = new Timer { Interval = 100 })
            {
                list.Show();
                // Every 100 ms the newest open form is inspected: first the type picker, then the
                // input editor. A tick that finds neither does nothing.
                timer.Tick += (s, e) =>
                {
                    var top = Application.OpenForms.Cast<Form>().Last();
                    if (top is FormSelectInterface select)
                    {
                        var tree = Field<TreeView>(select, "trvTypes");
                        // Searches only the second level of the type tree for the node tagged 67;
                        // First throws if no such node is there.
                        tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => (int)n.Tag == 67);
                        // Setting DialogResult closes the picker with OK. The timer keeps running
                        // so that a later tick meets the input editor.
                        select.DialogResult = DialogResult.OK;
                    }
                    else if (top.GetType().Name == "FormInputDef")
                    {
                        // Stopped before the editor is filled, so no later tick fills it a second
                        // time while OK is closing it.
                        timer.Stop();
                        // Selects the first input through its own button handler, with that button
                        // as sender.
                        top.GetType().GetMethod("BtnSensor_Click", Any).Invoke(top, new object[] { Field<List<Button>>(top, "mSensorButtons")[0], EventArgs.Empty });
                        ((TTComboBox)Field<ComboBox>(top, "cmbSensorType")).SelectKey((int)TTMemoryMap.SensType.TemperatureSensor);
                        var arrangement = Field<ComboBox>(top, "cmbArrangementH");
                        // The arrangement is chosen by the Index its list object carries, not by
                        // its position in the box.
                        arrangement.SelectedItem = arrangement.Items.Cast<CmbObject>().First(x => x.Index == 1);
                        var loads = Field<ComboBox>(Field<FncSelector>(top, "fncSelH1"), "cmbLoad");
                        // The heated load is matched by the relay name given above, anywhere
                        // within the text the load list shows.
                        loads.SelectedItem = loads.Items.Cast<object>().First(x => x.ToString().Contains("Heater"));
                        Click(top, "btnOK_Click");
                    }
                };
                timer.Start();
                // The timer starts before this call so the dialogs it opens are answered; the
                // module is returned only after the call has come back.
                Click(list, "btnNew_Click");
            }
            return module;
        }

        // A TDS12150 whose Temp sensor heats a relay; in its zone, Add Workday Clock and Add
        // Weekend Clock each with an action the dialog offers: both show in the zone, not under "no
        // thermostat clocks" (where a relay's clock stays), reach the unit on Transmit and are kept
        // through save and reopen.
        [Fact]
        public void ClocksAddedInAThermostatZoneAreThatZonesClocks()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var cen = ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr;
                var module = AddHeatedZone(main);
                var relay = manager.CreateClockLine(ClockTableTypes.LST_WORKD, cen, DateTime.Today.AddHours(7));
                // This clock uses the module's second relay, not the heated first one, so it is a
                // plain relay clock and must show only in the non-thermostat view.
                relay.mOutput = new TTFncSet((byte)Functions.REL, module.mRelays.Values[1].Load, cen, Actions.On, 255, 0);
                manager.AddClockLine(relay);

                ShowZone(main);
                var offered = new List<string>();
                // Each job pairs a new-clock handler with the hour the dialog is set to: 6 for the
                // workday clock and 9 for the weekend clock. Check relies on those hours to tell
                // the two apart.
                foreach (var job in new[] { Tuple.Create("newWorkClocktoolStripButton_Click", 6), Tuple.Create("newWkndClocktoolStripButton_Click", 9) })
                    using (var timer = new Timer { Interval = 200 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            // Waits until the clock dialog is the newest form and visible; earlier
                            // ticks return at once.
                            if (!(Application.OpenForms.Cast<Form>().Last() is FormClock clock) || !clock.Visible) return;
                            timer.Stop();
                            var action = Field<ComboBox>(Field<FncSelector>(clock, "fncSelector1"), "cmbAction");
                            // FindIndex gives -1 when the zone action is not offered. The
                            // selection is then left alone, and the -1 lands in the record and
                            // fails the pattern below.
                            var index = action.Items.Cast<CmbObject>().ToList().FindIndex(x => x.Index == (int)Actions.SEND_CURRENT_HEATING_TEMP_SELECTED_ON_CHANNEL);
                            if (index >= 0) action.SelectedIndex = index;
                            var allow = Field<CheckBox>(clock, "chbAllowUserChanges");
                            // Records, for example, "True:3:True/False": action box enabled, the
                            // action's position, allow-changes checked, and whether that box can
                            // be changed.
                            offered.Add(action.Enabled + ":" + index + ":" + allow.Checked + "/" + allow.Enabled);
                            Field<DateTimePicker>(clock, "dateTimePicker2").Value = DateTime.Today.AddHours(job.Item2);
                            var panel = Field<object>(clock, "okCancelPanel1");
                            // BeginInvoke runs the OK click after this tick handler has returned,
                            // not inside it.
                            clock.BeginInvoke((Action)((IButtonControl)panel.GetType().GetProperty("OKButton").GetValue(panel)).PerformClick);
                        };
                        timer.Start();
                        // A fresh ToolStripButton serves as sender.
                        typeof(FormMain).GetMethod(job.Item1, Any).Invoke(main, new object[] { new ToolStripButton(), EventArgs.Empty });
                    }
                // The action list is open and offers the zone's action; a thermostat clock allows
                // user changes, and the box is locked.
                Assert.All(offered, x => Assert.Matches("^True:[0-9]+:True/False$", x));

                void Check()
                {
                    // Sorted by hour, so the 6 o'clock workday clock comes first and the 9 o'clock
                    // weekend clock second.
                    var zone = Shown(main).Values.OrderBy(x => x.Date.Hour).ToList();
                    Assert.Equal(new[] { "6 " + (int)ClockTableTypes.LST_WORKD, "9 " + (int)ClockTableTypes.LST_WKEND }, zone.Select(x => x.Date.Hour + " " + (int)x.ClockList));
                    // The Monday and Saturday panels must hold two child controls between them.
                    Assert.Equal(2, Field<TIMESOFT_Day_Panel>(main, "pnlMonday").Controls.Count + Field<TIMESOFT_Day_Panel>(main, "pnlSaturDay").Controls.Count);
                    // The non-thermostat view must show just the relay clock, matched by address.
                    Click(main, "tsbNonThermostat_Click");
                    Assert.Equal(new[] { relay.Address }, Shown(main).Values.Select(x => x.Address));
                    // Leaves TimeSoft, which is why ShowZone runs again before the second Check.
                    Click(main, "tsbProsoft_Click");
                }
                Check();
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                // Reads every line of every ini file the unit received and keeps those starting
                // with "-;a;17;" followed by the unit number.
                var sent = Directory.GetFiles(unit.Root, "*.ini", SearchOption.AllDirectories).SelectMany(File.ReadAllLines)
                    .Where(x => x.StartsWith("-;a;17;" + cen + ";")).ToList();
                Assert.Equal(2, sent.Count);
                // The field at index 5 of each kept line must be the zone action's byte value.
                Assert.All(sent, x => Assert.Equal(((byte)Actions.SEND_CURRENT_HEATING_TEMP_SELECTED_ON_CHANNEL).ToString(), x.Split(';')[5]));
                EditingJobTests.SaveAndReopen(main);
                ShowZone(main);
                Check();
            }));
        }

        // A zone clock's preset (Day, Standby, Night) is chosen in the clock dialog's level box and
        // kept through Transmit, save and reopen; a new one holds the DAY its box shows first.
        [Fact]
        public void AZoneClocksPresetIsChosenAndKept()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                var cen = ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr;
                // The returned module is not needed here, only the zone it heats.
                AddHeatedZone(main);
                ShowZone(main);
                var levels = new List<string>();
                using (var timer = new Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        if (!(Application.OpenForms.Cast<Form>().Last() is FormClock clock) || !clock.Visible) return;
                        timer.Stop();
                        var selector = Field<FncSelector>(clock, "fncSelector1");
                        var action = Field<ComboBox>(selector, "cmbAction");
                        // Unlike the first test, the index is set without a check, so a missing
                        // action gives -1 and clears the selection.
                        action.SelectedIndex = action.Items.Cast<CmbObject>().ToList().FindIndex(x => x.Index == (int)Actions.SEND_CURRENT_HEATING_TEMP_SELECTED_ON_CHANNEL);
                        var level = Field<ComboBox>(selector, "cmbLevel");
                        // The level shown at first is the new clock's own (DAY).
                        levels.Add(level.Visible + ":" + level.Enabled + ":" + level.Items.Count + ":" + level.Text + ":" + Field<TTClockLine>(clock, "mClock").mOutput.Lvl);
                        // Takes the last of the three entries; the assertions below expect it to
                        // be NIGHT.
                        if (level.Enabled) level.SelectedIndex = level.Items.Count - 1;
                        Field<DateTimePicker>(clock, "dateTimePicker2").Value = DateTime.Today.AddHours(6);
                        var panel = Field<object>(clock, "okCancelPanel1");
                        clock.BeginInvoke((Action)((IButtonControl)panel.GetType().GetProperty("OKButton").GetValue(panel)).PerformClick);
                    };
                    timer.Start();
                    typeof(FormMain).GetMethod("newWorkClocktoolStripButton_Click", Any).Invoke(main, new object[] { new ToolStripButton(), EventArgs.Empty });
                }
                // The preset action's level box offers Day, Standby and Night; Night is taken.
                Assert.Equal(new[] { "True:True:3:DAY:" + (byte)Presets.DAY }, levels);

                void Check()
                {
                    var zone = Shown(main).Values.Select(x => x.mOutput).ToList();
                    // Each zone clock's output is rendered as action and level; exactly one clock
                    // with the NIGHT level is expected.
                    Assert.Equal(new[] { Actions.SEND_CURRENT_HEATING_TEMP_SELECTED_ON_CHANNEL + " " + (byte)Presets.NIGHT }, zone.Select(x => x.Act + " " + x.Lvl));
                }
                Check();
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                var sent = Directory.GetFiles(unit.Root, "*.ini", SearchOption.AllDirectories).SelectMany(File.ReadAllLines)
                    .Where(x => x.StartsWith("-;a;17;" + cen + ";")).Select(x => string.Join(";", x.Split(';').Skip(5))).ToList();
                Assert.Equal(new[] { (byte)Actions.SEND_CURRENT_HEATING_TEMP_SELECTED_ON_CHANNEL + ";" + (byte)Presets.NIGHT }, sent);
                EditingJobTests.SaveAndReopen(main);
                ShowZone(main);
                Check();
            }));
        }
    }
}
