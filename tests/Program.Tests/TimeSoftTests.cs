/*
 * Exercises the main window's TimeSoft week view, on a fresh DOMUS project in each test. Private
 * handlers such as tsbTimesoft_Click and newWorkClocktoolStripButton_Click are invoked by
 * reflection. When one of them opens a clock dialog, a timer tick finds it as the newest open
 * form, fills its function picker and posts the OK click. Results are read from the DOIP table's
 * clock lines, from GetClocksForCurrentView, or from the day panels and their clock markers, which
 * the drag tests move with synthetic mouse events. Most tests end with tsbProsoft_Click to leave
 * TimeSoft.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Each test runs inside MainWindow.Run and connects to no central unit.
    /// </summary>
    public class TimeSoftTests
    {
        /// <summary>
        /// Reaches private and public instance members; every reflective lookup in this class uses
        /// it.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // Entering TimeSoft shows the clock view buttons, checked or not: each state paints with
        // an image of its own.
        [Fact]
        public void TheClockViewButtonsPaintInEveryState()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                typeof(FormMain).GetMethod("tsbTimesoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
                // OnPaint is protected, so it is found and called by reflection. The test passes
                // when none of the calls throws.
                var paint = typeof(ImageToolStripButton).GetMethod("OnPaint", Any);
                // An off-screen 40 by 40 bitmap gives the paint calls a Graphics to draw on.
                using (var bitmap = new Bitmap(40, 40))
                using (var g = Graphics.FromImage(bitmap))
                    foreach (var name in new[] { "tsbAllClocks", "tsbThermostat", "tsbNonThermostat" })
                    {
                        var button = (ImageToolStripButton)typeof(FormMain).GetField(name, Any).GetValue(main);
                        foreach (var check in new[] { false, true })
                        {
                            // Both checked states are painted for each of the three buttons, six
                            // paints in all.
                            button.Checked = check;
                            paint.Invoke(button, new object[] { new PaintEventArgs(g, new Rectangle(0, 0, 40, 40)) });
                        }
                    }
            });
        }

        // Edit clocks > New workday clock on entering TimeSoft: the function picker lists the
        // project's kinds, OK without a function is refused, and a clock switching a local mood is
        // kept on the work days and listed in the week view.
        [Fact]
        public void ANewWorkdayClockSwitchesALocalMoodOnWorkDaysOnly()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                // The mood is registered before TimeSoft opens so that the clock dialog can offer
                // it as a load.
                var mood = manager.CreateLocalMood(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                mood.Name = "Evening";
                manager.AddLocalMood(mood);
                typeof(FormMain).GetMethod("tsbTimesoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
                // refused stays null until a message box is seen, and kinds stays null until the
                // first dialog visit; together with chosen, they steer the tick handler below.
                string refused = null;
                List<int> kinds = null;
                var chosen = false;
                using (var timer = new Timer { Interval = 200 })
                {
                    // The timer is never stopped, so the handler works as a small state machine.
                    // The first dialog visit records the functions and presses OK with none
                    // chosen. The message box that follows is read and closed. The next dialog
                    // visit picks the mood and presses OK, and later ticks do nothing.
                    timer.Tick += (s, e) =>
                    {
                        var top = Application.OpenForms.Cast<Form>().Last();
                        if (top.GetType().Name == "MessageBoxForm")
                        {
                            // Only the message text is kept.
                            refused = (string)top.GetType().GetField("msgbox_text", Any).GetValue(top);
                            top.Close();
                        }
                        else if (top is FormClock clock && top.Visible)
                        {
                            var selector = (FncSelector)typeof(FormClock).GetField("fncSelector1", Any).GetValue(clock);
                            var functions = (TTComboBox)typeof(FncSelector).GetField("cmbFunction", Any).GetValue(selector);
                            var panel = typeof(FormClock).GetField("okCancelPanel1", Any).GetValue(clock);
                            var ok = (IButtonControl)panel.GetType().GetProperty("OKButton").GetValue(panel);
                            if (kinds == null)
                            {
                                // Function kinds are the Index values the combo items carry.
                                kinds = functions.Items.Cast<CmbObject>().Select(x => x.Index).ToList();
                                // Pressing OK with no function chosen is expected to bring up a
                                // message box, which the next tick handles.
                                clock.BeginInvoke((Action)ok.PerformClick);
                            }
                            else if (refused != null && !chosen)
                            {
                                // Set first, so later ticks while the dialog is closing neither
                                // select nor click again.
                                chosen = true;
                                functions.SelectKey((int)Functions.LMD);
                                var loads = (ComboBox)typeof(FncSelector).GetField("cmbLoad", Any).GetValue(selector);
                                // Takes the last load in the list; the assertion on Load checks
                                // that it is the mood.
                                loads.SelectedIndex = loads.Items.Count - 1;
                                clock.BeginInvoke((Action)ok.PerformClick);
                            }
                        }
                    };
                    timer.Start();
                    // The assertions below read what the ticks recorded, after this call has
                    // returned.
                    typeof(FormMain).GetMethod("newWorkClocktoolStripButton_Click", Any).Invoke(main, new object[] { new ToolStripButton(), EventArgs.Empty });
                }

                Assert.Contains((int)Functions.REL, kinds);
                Assert.Contains((int)Functions.LMD, kinds);
                Assert.NotNull(refused);
                // Single also proves that the refused OK stored no clock.
                var line = manager.DoipTable.ClockLines.Values.Single();
                Assert.Equal((byte)Functions.LMD, line.mOutput.mFnc);
                Assert.Equal(mood.Load, line.mOutput.Load);
                // Under the default work days, Friday runs and Sunday does not.
                Assert.True(line.GetExecuteOnDay((int)DayOfWeek.Friday));
                Assert.False(line.GetExecuteOnDay((int)DayOfWeek.Sunday));
                var shown = (SortedList<int, TTClockLine>)typeof(FormMain).GetMethod("GetClocksForCurrentView", Any).Invoke(main, null);
                Assert.Single(shown);
                // The main window must be enabled again once the dialogs are gone.
                Assert.True(main.Enabled);
                typeof(FormMain).GetMethod("tsbProsoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
            });
        }

        // With Saturday a work day and Friday not (as the Options dialog's OK stores them), a new
        // workday clock runs on Saturday and not on Friday.
        [Fact]
        public void ANewWorkdayClockFollowsTheWorkDaysOfTheOptions()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                // Writes the work-day table directly instead of going through the Options dialog.
                manager.DoipTable.GlbVar.workdays[4] = 0;
                manager.DoipTable.GlbVar.workdays[5] = 1;
                var mood = manager.CreateLocalMood(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                manager.AddLocalMood(mood);
                typeof(FormMain).GetMethod("tsbTimesoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
                var chosen = false;
                using (var timer = new Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // chosen makes the handler act only once. The timer is left running, and
                        // later ticks return here.
                        if (chosen || !(Application.OpenForms.Cast<Form>().Last() is FormClock clock) || !clock.Visible) return;
                        chosen = true;
                        var selector = (FncSelector)typeof(FormClock).GetField("fncSelector1", Any).GetValue(clock);
                        ((TTComboBox)typeof(FncSelector).GetField("cmbFunction", Any).GetValue(selector)).SelectKey((int)Functions.LMD);
                        var loads = (ComboBox)typeof(FncSelector).GetField("cmbLoad", Any).GetValue(selector);
                        loads.SelectedIndex = loads.Items.Count - 1;
                        var panel = typeof(FormClock).GetField("okCancelPanel1", Any).GetValue(clock);
                        clock.BeginInvoke((Action)((IButtonControl)panel.GetType().GetProperty("OKButton").GetValue(panel)).PerformClick);
                    };
                    timer.Start();
                    typeof(FormMain).GetMethod("newWorkClocktoolStripButton_Click", Any).Invoke(main, new object[] { new ToolStripButton(), EventArgs.Empty });
                }

                var line = manager.DoipTable.ClockLines.Values.Single();
                Assert.True(line.GetExecuteOnDay((int)DayOfWeek.Saturday));
                Assert.False(line.GetExecuteOnDay((int)DayOfWeek.Friday));
                typeof(FormMain).GetMethod("tsbProsoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
            });
        }

        // Workday clocks switch a relay ON at 7:00 and OFF at 22:00 and dim a dimmer to 40 %:
        // the picker offers the output's set-level action and its levels, and the week view lists
        // the three clocks with them.
        [Fact]
        public void WorkdayClocksSwitchARelayOnAndOffAndDimADimmer()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                foreach (var kind in new[] { 159, 204 })
                {
                    var module = manager.CreateOutputInterface(kind, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                    if (kind == 159) module.mRelays.Values[0].Name = "Lamp";
                    else module.mDimmers.Values[0].Name = "Spots";
                    manager.AddOutputInterface(module);
                }
                typeof(FormMain).GetMethod("tsbTimesoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
                var shown = new List<string>();
                // Each job is function, hour and level text. The relay jobs use "ON" and "OFF" as
                // their level text.
                foreach (var job in new[] { Tuple.Create((int)Functions.REL, 7, "ON"), Tuple.Create((int)Functions.REL, 22, "OFF"), Tuple.Create((int)Functions.DIM, 19, "40") })
                    using (var timer = new Timer { Interval = 200 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            if (!(Application.OpenForms.Cast<Form>().Last() is FormClock clock) || !clock.Visible) return;
                            // Stopped at the first visible dialog, so each job fills exactly one.
                            timer.Stop();
                            var selector = (FncSelector)typeof(FormClock).GetField("fncSelector1", Any).GetValue(clock);
                            ((TTComboBox)typeof(FncSelector).GetField("cmbFunction", Any).GetValue(selector)).SelectKey(job.Item1);
                            var loads = (ComboBox)typeof(FncSelector).GetField("cmbLoad", Any).GetValue(selector);
                            // The load is found by the name given to the module's first relay or
                            // dimmer.
                            loads.SelectedIndex = loads.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Contains(job.Item1 == (int)Functions.REL ? "Lamp" : "Spots"));
                            var action = (ComboBox)typeof(FncSelector).GetField("cmbAction", Any).GetValue(selector);
                            var level = (ComboBox)typeof(FncSelector).GetField("cmbLevel", Any).GetValue(selector);
                            // "Dim Set Level" is looked for in the relay jobs too. If it is
                            // absent, FindIndex gives -1 and the StartsWith assertion below fails.
                            action.SelectedIndex = action.Items.Cast<object>().ToList().FindIndex(x => x.ToString() == "Dim Set Level");
                            // Level entries are compared with spaces and percent signs trimmed, so
                            // "40 %" matches "40".
                            level.SelectedIndex = level.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Trim(' ', '%') == job.Item3);
                            // Records the action and level text as shown, before OK is pressed.
                            shown.Add(action.Text + "|" + level.Text);
                            ((DateTimePicker)typeof(FormClock).GetField("dateTimePicker2", Any).GetValue(clock)).Value = DateTime.Today.AddHours(job.Item2);
                            var panel = typeof(FormClock).GetField("okCancelPanel1", Any).GetValue(clock);
                            clock.BeginInvoke((Action)((IButtonControl)panel.GetType().GetProperty("OKButton").GetValue(panel)).PerformClick);
                        };
                        timer.Start();
                        typeof(FormMain).GetMethod("newWorkClocktoolStripButton_Click", Any).Invoke(main, new object[] { new ToolStripButton(), EventArgs.Empty });
                    }

                // Read while TimeSoft is still shown, then sorted by hour: 7, 19, 22.
                var lines = ((SortedList<int, TTClockLine>)typeof(FormMain).GetMethod("GetClocksForCurrentView", Any).Invoke(main, null)).Values.OrderBy(x => x.Date.Hour).ToList();
                typeof(FormMain).GetMethod("tsbProsoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
                Assert.All(shown, x => Assert.StartsWith("Dim Set Level|", x));
                // ON is stored as level 255 and OFF as 0; each keeps the On action, as the next
                // assertion checks.
                Assert.Equal(new[] { "7 1 255", "19 2 40", "22 1 0" }, lines.Select(x => x.Date.Hour + " " + x.mOutput.mFnc + " " + x.mOutput.Lvl));
                Assert.All(lines, x => Assert.Equal(Actions.On, x.mOutput.Act));
            });
        }

        // Dragging a switching time: the mouse goes down on a workday clock's marker, which
        // covers the week grid, and comes up at noon: the clock switches at noon.
        [Fact]
        public void AClockDraggedOnItsMarkerSwitchesWhereItIsDropped()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var unit = ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr;
                var mood = manager.CreateLocalMood(unit);
                manager.AddLocalMood(mood);
                var line = manager.CreateClockLine(ClockTableTypes.LST_WORKD, unit, DateTime.Today.AddHours(22));
                // The clock's output is the mood's address with Actions.ALL and level 0xFF.
                line.mOutput = new TTFncSet(mood.Address.mFnc, mood.Address.mNr, unit, Actions.ALL, 0xFF, 0);
                manager.AddClockLine(line);
                typeof(FormMain).GetMethod("tsbTimesoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
                // Processes pending window messages so that the Monday panel has its marker before
                // it is looked up.
                Application.DoEvents();
                var monday = (TIMESOFT_Day_Panel)typeof(FormMain).GetField("pnlMonday", Any).GetValue(main);
                // Single fails if the workday clock drew no marker on Monday, or more than one.
                var marker = monday.Controls.OfType<TIMESOFT_ClockPanel>().Single();
                // The noon mark on the day panel; the marker gets its events at its own place, as
                // it moves with the drag.
                var noon = (int)(10 + (float)typeof(TIMESOFT_Day_Panel).GetMethod("GetInterval", Any).Invoke(monday, null) * 13);
                // x is given in day-panel coordinates and turned into the marker's own by
                // subtracting marker.Left, which changes as the marker moves. y stays at 10.
                void Mouse(string name, int x) =>
                    typeof(Control).GetMethod(name, Any).Invoke(marker, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x - marker.Left, 10, 0) });
                // A click on the marker's middle selects the clock, a press there grabs it.
                Mouse("OnMouseDown", marker.Left + marker.Width / 2);
                Mouse("OnMouseUp", marker.Left + marker.Width / 2);
                Mouse("OnMouseDown", marker.Left + marker.Width / 2);
                // Moving to the noon x drags the marker; releasing it at the same place sets the
                // new time.
                Mouse("OnMouseMove", noon);
                Mouse("OnMouseUp", noon);
                // Single also proves that the drag moved the clock rather than copying it.
                Assert.Equal(12, manager.DoipTable.ClockLines.Values.Single().Date.Hour);
                typeof(FormMain).GetMethod("tsbProsoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
            });
        }

        // A day clock saved and reopened (its repeat count is not stored, so it reads back 0) and
        // dragged onto a day of the week before is moved on to this week, a day at a time.
        [Fact]
        public void AReopenedClockDraggedIntoTheWeekBeforeMovesOnToThisWeek()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var unit = ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr;
                var mood = manager.CreateLocalMood(unit);
                manager.AddLocalMood(mood);
                // A clock of the LST_CONT list, set up directly in the table rather than in the
                // editor.
                var line = manager.CreateClockLine(ClockTableTypes.LST_CONT, unit, DateTime.Today.AddHours(22));
                line.mOutput = new TTFncSet(mood.Address.mFnc, mood.Address.mNr, unit, Actions.ALL, 0xFF, 0);
                // Repeated on Mondays, as the clock editor sets a repeat by day.
                line.RepInterval = 3;
                line.Days = 1;
                manager.AddClockLine(line);
                // The clock is reloaded from the saved file before TimeSoft is entered.
                EditingJobTests.SaveAndReopen(main);
                typeof(FormMain).GetMethod("tsbTimesoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
                Application.DoEvents();
                ((Button)typeof(FormMain).GetField("btnPrevWeek", Any).GetValue(main)).PerformClick();
                Application.DoEvents();
                var monday = (TIMESOFT_Day_Panel)typeof(FormMain).GetField("pnlMonday", Any).GetValue(main);
                var marker = monday.Controls.OfType<TIMESOFT_ClockPanel>().Single();
                // The same noon x as in the drag test above.
                var noon = (int)(10 + (float)typeof(TIMESOFT_Day_Panel).GetMethod("GetInterval", Any).Invoke(monday, null) * 13);
                void Mouse(string name, int x) =>
                    typeof(Control).GetMethod(name, Any).Invoke(marker, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x - marker.Left, 10, 0) });
                // Select, grab, drag to noon and release, as in the test above.
                Mouse("OnMouseDown", marker.Left + marker.Width / 2);
                Mouse("OnMouseUp", marker.Left + marker.Width / 2);
                Mouse("OnMouseDown", marker.Left + marker.Width / 2);
                Mouse("OnMouseMove", noon);
                Mouse("OnMouseUp", noon);
                // Monday of the current week: on a Wednesday (DayOfWeek 3) this adds 1 - 3 = -2
                // days, and on a Sunday it adds -6, so Sunday counts as the last day of the week.
                var thisMonday = DateTime.Today.AddDays(DateTime.Today.DayOfWeek == DayOfWeek.Sunday ? -6 : 1 - (int)DateTime.Today.DayOfWeek);
                // The clock must land on this week's Monday at noon, not on the Monday of the week
                // shown.
                Assert.Equal(thisMonday.AddHours(12), ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines.Values.Single().Date);
                typeof(FormMain).GetMethod("tsbProsoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
            });
        }

        // Prev Week and Next Week in the View Timesoft group are clicked where a user sees them
        // on entering TimeSoft: the control under the mouse gets the click, and the week shown moves.
        [Fact]
        public void PrevAndNextWeekChangeTheWeekShown()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                typeof(FormMain).GetMethod("tsbTimesoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
                // Processes pending messages so the buttons have their places on screen before the
                // hit test.
                Application.DoEvents();
                var monday = (Label)typeof(FormMain).GetField("lblMonday", Any).GetValue(main);
                // Clicks a button only if it is the control a real mouse at its centre would hit.
                void Click(string name)
                {
                    var button = (Button)typeof(FormMain).GetField(name, Any).GetValue(main);
                    var point = button.PointToScreen(new Point(button.Width / 2, button.Height / 2));
                    // The topmost visible control under the mouse, from the main window down.
                    Control under = main;
                    // Descends from the main window through the visible child under that screen
                    // point until no deeper child is found.
                    for (Control child; (child = under.GetChildAtPoint(under.PointToClient(point), GetChildAtPointSkip.Invisible)) != null; )
                        under = child;
                    // Fails if any other control covers the button's centre.
                    Assert.Equal(name, under.Name);
                    ((IButtonControl)under).PerformClick();
                }
                // The second line of the Monday label is read as that day's date.
                var start = DateTime.Parse(monday.Text.Split('\n')[1]);
                Click("btnNextWeek");
                Assert.Equal(start.AddDays(7), DateTime.Parse(monday.Text.Split('\n')[1]));
                Click("btnPrevWeek");
                // Two clicks back from the week after the start end one week before the start.
                Click("btnPrevWeek");
                Assert.Equal(start.AddDays(-7), DateTime.Parse(monday.Text.Split('\n')[1]));
                typeof(FormMain).GetMethod("tsbProsoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
            });
        }

        // A new clock at 7:30 set to repeat every month keeps its 7:30: the month repeat
        // restarts the date at 1 January, not the time of day.
        [Fact]
        public void AClockSetToRepeatMonthlyKeepsItsTime()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                // The dialog is built directly with -1 and never shown; the test only reads its
                // clock.
                using (var clock = new FormClock(-1, ClockTableTypes.LST_CONT, main))
                {
                    var picker = (DateTimePicker)typeof(FormClock).GetField("dateTimePicker2", Any).GetValue(clock);
                    picker.Value = DateTime.Today.AddHours(7.5);
                    // The change handler is called explicitly so that the dialog's clock takes
                    // 7:30 before the repeat is chosen.
                    typeof(FormClock).GetMethod("dateTimePicker2_ValueChanged", Any).Invoke(clock, new object[] { picker, EventArgs.Empty });
                    var repeat = (ComboBox)typeof(FormClock).GetField("cmbRepeat", Any).GetValue(clock);
                    // The repeat is picked by its item's Index value.
                    repeat.SelectedIndex = repeat.Items.Cast<CmbObject>().ToList().FindIndex(x => x.Index == 4);
                    var line = (TTClockLine)typeof(FormClock).GetField("mClock", Any).GetValue(clock);
                    // Expected is 1 January of the current year at 7:30.
                    Assert.Equal(new DateTime(DateTime.Now.Year, 1, 1, 7, 30, 0), line.Date);
                }
            });
        }
    }
}
