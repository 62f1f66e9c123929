/*
 * Drives the weekly clock view of the main form. It builds a tree that files each clock line under
 * a repetition category in time order, and fills seven day panels for the week of the chosen date.
 * It also turns mouse actions on those panels into selecting, dragging and adding clocks. The
 * methods share form state: SelectedClock (-1 for none), SelectedClocks, SelectedList (the day row
 * where a drag began), MovingClock, mViewMode and the ShowTabel visibility array. A drag starts in
 * panel_MouseDown and moves the drawn clock in panel_MouseMove. panel_MouseUp writes the new Date
 * back into ClockLines and then calls UpdateClockTree to move the clock's tree node. SetViewMode
 * and SetThermoStatViewMode switch between all, non-thermostat and per-thermostat views, and both
 * end with a full rebuild through UpdateAll.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;

using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;

#endregion

namespace be.cyladex.nbtbase.forms {

    public partial class FormMain : Form {

        #region functions
        /// <summary>
        /// Vul de tree met de clocks
        /// </summary>
        private void FillClockTree() {
            // The tree is hidden and disabled while its nodes are cleared and rebuilt, and it is
            // enabled and shown again in reverse order at the end of the method.
            trvClocks.SuspendLayout();
            trvClocks.Visible = false;
            trvClocks.Enabled = false;
            trvClocks.Nodes.Clear();
            // Fifteen category nodes are added with string keys that the switch below uses to find
            // them. Their order here is the display order, and categories that get no children are
            // removed further down.
            trvClocks.Nodes.Add("once", RsmText.GetString("Once"));
            trvClocks.Nodes.Add("minute", RsmText.GetString("Minutly"));
            trvClocks.Nodes.Add("xminute", RsmText.GetString("X_min"));
            trvClocks.Nodes.Add("hour", RsmText.GetString("Hourly"));
            trvClocks.Nodes.Add("xhour", RsmText.GetString("X_hour"));
            trvClocks.Nodes.Add("day", RsmText.GetString("Daily"));
            trvClocks.Nodes.Add("work", RsmText.GetString("Workday"));
            trvClocks.Nodes.Add("wknd", RsmText.GetString("Weekend"));
            trvClocks.Nodes.Add("xday", RsmText.GetString("X_day"));
            trvClocks.Nodes.Add("week", RsmText.GetString("Weekly"));
            trvClocks.Nodes.Add("xweek", RsmText.GetString("X_week"));
            trvClocks.Nodes.Add("month", RsmText.GetString("Monthly"));
            trvClocks.Nodes.Add("xmonth", RsmText.GetString("X_month"));
            trvClocks.Nodes.Add("year", RsmText.GetString("Yearly"));
            trvClocks.Nodes.Add("xyear", RsmText.GetString("X_year"));

            // SortClocks returns the keys of the clocks in the current view in time order. Because
            // children are only appended, each category lists its clocks in that same order.
            List<int> sortedClocks = SortClocks();

            for (int i = 0; i < sortedClocks.Count; i++) {
                // The key from SortClocks is used directly as the index into the table's
                // ClockLines.
                TTClockLine item = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines[sortedClocks[i]];
                // Clocks whose ClockList table is switched off in ShowTabel get no node at all.
                if (TableVisible(item.ClockList)) {
                    TreeNode newNode = new TreeNode();
                    // The Tag holds the ClockLines key. UpdateClockTree, ShowSelectClock and
                    // SelectNode read it back with Convert.ToInt32(Tag.ToString()).
                    newNode.Tag = sortedClocks[i];
                    string text = item.MakeNodeText(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
                    newNode.Text = text;
                    // RepInterval chooses the category: 0 is once, 1 minutes, 2 hours, 3 day
                    // masks, 4 month masks and 5 years. For minutes, hours and years, a RepCount
                    // above 1 picks the "x" variant. A RepInterval outside 0 to 5 matches no case,
                    // so the clock gets no node.
                    switch (item.RepInterval) {
                        case 0:
                            trvClocks.Nodes["once"].Nodes.Add(newNode);
                            break;
                        case 1:
                            if (item.RepCount > 1) {
                                trvClocks.Nodes["xminute"].Nodes.Add(newNode);
                            }
                            else {
                                trvClocks.Nodes["minute"].Nodes.Add(newNode);
                            }
                            break;
                        case 2:
                            if (item.RepCount > 1) {
                                trvClocks.Nodes["xhour"].Nodes.Add(newNode);
                            }
                            else {
                                trvClocks.Nodes["hour"].Nodes.Add(newNode);
                            }
                            break;
                        case 3:
                            // GetDays is compared with ClockDays values used as a bit mask. A mask
                            // holding exactly one day, Saturday and Sunday included, is filed
                            // under "week".
                            if ((item.GetDays() == (int)ClockDays.Mon) || (item.GetDays() == (int)ClockDays.Tue) || (item.GetDays() == (int)ClockDays.Wed)
                                || (item.GetDays() == (int)ClockDays.Thu) || (item.GetDays() == (int)ClockDays.Fri) || (item.GetDays() == (int)ClockDays.Sat)
                                || (item.GetDays() == (int)ClockDays.Sun)) {
                                trvClocks.Nodes["week"].Nodes.Add(newNode);
                            }
                            else if ((item.GetDays() == (int)(ClockDays.Sun | ClockDays.Sat)) || (item.GetDays() == (int)ClockDays.Sat) || (item.GetDays() == (int)ClockDays.Sun)) {
                                trvClocks.Nodes["wknd"].Nodes.Add(newNode);
                            }
                            else if (item.GetDays() <= (int)ClockDays.Workdays) {
                                trvClocks.Nodes["work"].Nodes.Add(newNode);
                            }
                            else {
                                trvClocks.Nodes["day"].Nodes.Add(newNode);
                            }
                            break;
                        case 4:
                            // For a month interval, GetDays is compared with single ClockMonths
                            // values. One month means a yearly clock, and any other mask goes
                            // under "xmonth".
                            if ((item.GetDays() == (int)ClockMonths.January) || (item.GetDays() == (int)ClockMonths.February) || (item.GetDays() == (int)ClockMonths.March)
                                || (item.GetDays() == (int)ClockMonths.April) || (item.GetDays() == (int)ClockMonths.May) || (item.GetDays() == (int)ClockMonths.June)
                                || (item.GetDays() == (int)ClockMonths.July) || (item.GetDays() == (int)ClockMonths.August) || (item.GetDays() == (int)ClockMonths.September)
                                || (item.GetDays() == (int)ClockMonths.October) || (item.GetDays() == (int)ClockMonths.November) || (item.GetDays() == (int)ClockMonths.December)) {
                                trvClocks.Nodes["year"].Nodes.Add(newNode);
                            }
                            else {
                                trvClocks.Nodes["xmonth"].Nodes.Add(newNode);
                            }
                            break;
                        case 5:
                            // A yearly clock repeating every several years goes under "xyear"; a
                            // RepCount of 0 or 1 goes under "year".
                            if (item.RepCount > 1) {
                                trvClocks.Nodes["xyear"].Nodes.Add(newNode);
                            }
                            else {
                                trvClocks.Nodes["year"].Nodes.Add(newNode);
                            }
                            break;
                    }
                }
            }
            // Empty categories are removed. i-- is needed because a removal shifts the next node
            // down: after removing index 2, the old index 3 becomes index 2 and would otherwise be
            // skipped.
            for (int i = 0; i < trvClocks.Nodes.Count; i++) {
                if (trvClocks.Nodes[i].Nodes.Count == 0) {
                    trvClocks.Nodes.Remove(trvClocks.Nodes[i]);
                    i--;
                }
            }

            // A remembered selection is dropped when its clock's table is now hidden. It is also
            // dropped when the key is gone from ClockLines, which shows up as a
            // KeyNotFoundException.
            if (SelectedClock != -1) {
                try {
                    if (!TableVisible(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines[SelectedClock].ClockList)) {
                        SelectedClock = -1;
                    }
                }
                catch (KeyNotFoundException) {
                    SelectedClock = -1;
                }
            }
            // All categories are expanded, and pending window messages are processed while the
            // tree is still disabled. Only then are input and visibility restored.
            trvClocks.ExpandAll();
            trvClocks.Refresh();
            System.Windows.Forms.Application.DoEvents();
            trvClocks.Enabled = true;
            trvClocks.Visible = true;
            trvClocks.ResumeLayout();
        }

        /// <summary>
        /// update de selected clock in de tree
        /// </summary>
        private void UpdateClockTree() {
            // DrawingClockTree stays true while this method changes the tree, and it is cleared on
            // both return paths.
            DrawingClockTree = true;
            // This finds the index of the top-level category that currently holds the node of
            // SelectedClock, as it was filed by the last fill.
            int category = -1;
            for (int i = 0; i < trvClocks.Nodes.Count; i++) {
                for (int j = 0; j < trvClocks.Nodes[i].Nodes.Count; j++) {
                    if (Convert.ToInt32(trvClocks.Nodes[i].Nodes[j].Tag.ToString()) == SelectedClock) {
                        category = i;
                    }
                }
            }
            // SelectedClock must be a key of this list, because the SortedList indexer throws on a
            // missing key.
            SortedList<int, TTClockLine> clocks1 = GetClocksForCurrentView();
            // A fresh node is built because the clock's text may have changed after an edit or a
            // drag.
            TreeNode newTreeNode = new TreeNode(clocks1[SelectedClock].MakeNodeText(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable));
            newTreeNode.Tag = SelectedClock;

            List<int> sortClocks = SortClocks();
            for (int i = 0; i < sortClocks.Count; i++) {
                // Sorted keys are kept only for clocks that are visible and have the selected
                // clock's RepInterval, with a RepCount that is equal or above 1 on both sides.
                // With || binding looser than &&, a selected RepCount of 3 keeps a sibling with 5,
                // since both are "x" variants. A selected RepCount of 1 drops a sibling with 2.
                if (!TableVisible(clocks1[sortClocks[i]].ClockList) || clocks1[sortClocks[i]].RepInterval != clocks1[SelectedClock].RepInterval || clocks1[sortClocks[i]].RepCount != clocks1[SelectedClock].RepCount &&
                     (clocks1[sortClocks[i]].RepCount <= 1 || clocks1[SelectedClock].RepCount <= 1)) {
                    sortClocks.RemoveAt(i);
                    i--;
                }
            }

            // The selected clock's index in the filtered list becomes its position among its
            // siblings in the tree.
            int insertpos = -1;
            for (int i = 0; i < sortClocks.Count; i++) {
                if (sortClocks[i] == SelectedClock) {
                    insertpos = i;
                    break;
                }
            }
            // If the selected clock dropped out of the filter, for example because its table is
            // hidden, the whole tree is rebuilt instead.
            if (insertpos == -1) {
                FillClockTree();
                DrawingClockTree = false;
                return;
            }
            //Remove the old TreeNode
            for (int i = 0; i < trvClocks.Nodes[category].Nodes.Count; i++) {
                if (Convert.ToInt32(trvClocks.Nodes[category].Nodes[i].Tag.ToString()) == SelectedClock) {
                    trvClocks.Nodes[category].Nodes[i].Remove();
                }
            }
            //Insert the new TreeNode
            if (insertpos < trvClocks.Nodes[category].Nodes.Count) {
                trvClocks.Nodes[category].Nodes.Insert(insertpos, newTreeNode);
            }
            else {
                trvClocks.Nodes[category].Nodes.Add(newTreeNode);
            }
            // The new node is selected so the tree keeps pointing at the clock that was just
            // edited or moved.
            trvClocks.SelectedNode = newTreeNode;
            DrawingClockTree = false;
        }

        /// <summary>
        /// toon de contect menu voor de selectie van een clock
        /// </summary>
        /// <param name="xpos"></param>
        /// <param name="ypos"></param>
        private void ShowSelectClock(int xpos, int ypos) {
            // The row under the y position picks the day panel, and that panel reports the clock
            // keys drawn at x. SelectedClock is cleared first, so it stays -1 if no clock is found
            // or the user has to choose between several.
            int day = GetHoveredDay(ypos);
            SelectedClocks = mDayPanels[day].GetClocksAtX(xpos, false);
            SelectedClock = -1;
            if (SelectedClocks.Count == 0) return;
            cmsSelectClock.Opacity = 0.99;
            //Add Items
            cmsSelectClock.Items.Clear();
            // With overlapping clocks, context menu item i is built from SelectedClocks[i], so a
            // menu index maps back to a clock key.
            if (SelectedClocks.Count > 1) {
                for (int i = 0; i < SelectedClocks.Count; i++) {
                    // nodeText stays empty when the clock has no tree node, for example when its
                    // table is hidden, and the menu item is then blank.
                    string nodeText = "";
                    for (int j = 0; j < trvClocks.Nodes.Count; j++) {
                        for (int k = 0; k < trvClocks.Nodes[j].Nodes.Count; k++) {
                            if (Convert.ToInt32(trvClocks.Nodes[j].Nodes[k].Tag.ToString()) == SelectedClocks[i]) {
                                nodeText = trvClocks.Nodes[j].Nodes[k].Text;
                            }
                        }
                    }
                    cmsSelectClock.Items.Add(nodeText);
                }
                cmsSelectClock.Show(Control.MousePosition);
            }
            else {
                // With exactly one clock under the pointer, it is selected without showing a menu.
                SelectedClock = SelectedClocks[0];
            }
        }

        /// <summary>
        /// Update de dagen in de week
        /// </summary>
        private void WeekChanged() {
            // Seven labels and panels are filled from Monday onward, each step adding one day.
            // Each label shows the localized day name and the short date on two lines.
            DateTime date;
            date = GetStartOfWeek();
            lblMonday.Text = RsmText.GetString("Monday") + "\n" + date.ToShortDateString();
            pnlMonday.SetDate(date);
            date = date.AddDays(1);
            lblTuesday.Text = RsmText.GetString("Tuesday") + "\n" + date.ToShortDateString();
            pnlTuesDay.SetDate(date);
            date = date.AddDays(1);
            lblWednesday.Text = RsmText.GetString("Wednesday") + "\n" + date.ToShortDateString();
            pnlWednesDay.SetDate(date);
            date = date.AddDays(1);
            lblThursday.Text = RsmText.GetString("Thursday") + "\n" + date.ToShortDateString();
            pnlThursDay.SetDate(date);
            date = date.AddDays(1);
            lblFriday.Text = RsmText.GetString("Friday") + "\n" + date.ToShortDateString();
            pnlFriDay.SetDate(date);
            date = date.AddDays(1);
            lblSaturday.Text = RsmText.GetString("Saturday") + "\n" + date.ToShortDateString();
            pnlSaturDay.SetDate(date);
            date = date.AddDays(1);
            lblSunday.Text = RsmText.GetString("Sunday") + "\n" + date.ToShortDateString();
            pnlSunday.SetDate(date);
        }

        /// <summary>
        /// Geeft de maandag van de week van de gekozen datum
        /// </summary>
        /// <returns></returns>
        private DateTime GetStartOfWeek() {
            // DayOfWeek counts Sunday as 0, so Sunday is treated separately and goes back 6 days.
            // Any other day goes back DayOfWeek - 1 days: Wednesday (3) moves back 2 days and
            // Monday (1) stays put. The picker's time of day is kept.
            DateTime date = dateTimePicker1.Value;
            if (date.DayOfWeek == DayOfWeek.Sunday) {
                date = date.AddDays(-6);
            }
            else {
                date = date.AddDays(-1 * (int)date.DayOfWeek + 1);
            }
            return date;
        }

        /// <summary>
        /// Update de dagen in de week zonder mViewall te veranderen
        /// </summary>
        private void UpdateAll() {
            // Rebuilds both the tree and the day panels for the current view mode without changing
            // mViewMode.
            FillClockTree();
            FillDayPanels();
        }

        /// <summary>
        /// Sorteer de clocks in volgorde voor het vullen van de trvClockTree
        /// </summary>
        /// <returns> Lijst met clocks in volgorde </returns>
        public List<int> SortClocks() {
            // Uses the number of the active central unit.
            return SortClocks(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
        }

        /// <summary>
        /// Sorteer de clocks in volgorde voor het vullen van de trvClockTree
        /// </summary>
        /// <returns> Lijst met clocks in volgorde </returns>
        public List<int> SortClocks(int nr) {
            // Sorts by insertion with IsLaterClock: each clock is placed before the first entry it
            // is not later than. For example, with [A 08:00, B 12:00] and C at 10:00, C is later
            // than A but not later than B, so it is inserted at index 1, giving [A, C, B]. The
            // cost grows with the square of the number of clocks.
            SortedList<int, TTClockLine> clocks = GetClocksForCurrentView();
            // An empty view returns an empty list, because Keys[0] below would throw otherwise.
            if (clocks.Count == 0) {
                return new List<int>();
            }
            List<int> sortedKeys = new List<int>();
            //Eerste clock
            sortedKeys.Add(clocks.Keys[0]);
            //Voor alle andere clocks
            for (int i = 1; i < clocks.Count; i++) {
                //Alle tijden nagaan
                int elem = 0;
                while (elem < sortedKeys.Count) {
                    if (clocks.Values[i].IsLaterClock(clocks[sortedKeys[elem]])) { //Clock values
                        elem++;
                        continue;
                    }
                    break;
                }
                // A clock that is later than every sorted entry is appended at the end.
                if (elem < sortedKeys.Count) {
                    sortedKeys.Insert(elem, clocks.Keys[i]); //Clocks Keys
                }
                else {
                    sortedKeys.Add(clocks.Keys[i]); //Clocks Keys
                }
            }
            return sortedKeys;
        }

        /// <summary>
        /// Stel de workdays in in de TIMESOFT_Day_Panel naar gelang van de instelling in TSOFT
        /// </summary>
        private void SetTimeSoftOptions() {
            // This only runs when a table is loaded. workdays[0] to workdays[6] are passed to the
            // panels in order from Monday to Sunday.
            if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable != null) {
                pnlMonday.SetWorkday(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.workdays[0]);
                pnlTuesDay.SetWorkday(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.workdays[1]);
                pnlWednesDay.SetWorkday(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.workdays[2]);
                pnlThursDay.SetWorkday(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.workdays[3]);
                pnlFriDay.SetWorkday(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.workdays[4]);
                pnlSaturDay.SetWorkday(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.workdays[5]);
                pnlSunday.SetWorkday(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.workdays[6]);

                // The thermostat menus are rebuilt here as well, because they are read from the
                // same table.
                FillThermostatViewMenu();
            }
        }

        /// <summary>
        /// Selecteert een node in de boomstructuur
        /// </summary>
        /// <param name="treeNode"></param>
        private void SelectNode(TreeNode treeNode) {
            //treeview: first level is the type; second level is the clock
            if (treeNode.Level == 1) {
                // Only level-1 nodes carry a clock key in their Tag, so clicks on category nodes
                // are ignored.
                SelectedClock = Convert.ToInt32(treeNode.Tag.ToString());
                bool shown = false;
                foreach (TIMESOFT_Day_Panel panel in mDayPanels) {
                    if (panel.SelectedClockVisible()) {
                        shown = true;
                        break;
                    }
                }
                // If no day panel shows the clock in the current week, the picker is moved to the
                // clock's date so its week gets displayed.
                if (!shown) {
                    //current timesoft week is not containing selected clock
                    //update current week to containing week of that clock
                    try {
                        dateTimePicker1.Value = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines[SelectedClock].Date.Date;
                    }
                    catch (ArgumentOutOfRangeException) { }
                }
            }
        }

        /// <summary>
        ///     Show the table or not </summary>
        /// <param name="table"></param>
        /// <returns>
        ///     Returns true or false.</returns>
        private bool TableVisible(ClockTableTypes table) {
            // ShowTabel is a bool array indexed by the table's byte value. A table value past the
            // end of the array counts as hidden instead of throwing.
            if ((byte)table >= ShowTabel.Length) {
                return false;
            }
            if (ShowTabel[(byte)table]) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Herteken de clock veranderingen
        /// </summary>
        private void UpdateSelectedClock() {
            foreach (TIMESOFT_Day_Panel panel in mDayPanels) {
                // Each panel redraws mSelectedClock, filtered by the same ShowTabel flags.
                panel.UpdateClock(mSelectedClock, ShowTabel);
            }
        }

        /// <summary>
        /// Berekent in welke dag men zich bevind afhankelijk van de y positie
        /// </summary>
        /// <param name="Y"></param>
        /// <returns></returns>
        private int GetHoveredDay(int Y) {
            // The row height is taken as the distance between the tops of the Monday and Tuesday
            // panels. With tops at 20 and 80, Y = 150 gives 130 / 60 = 2.16, which truncates to 2
            // (Wednesday). Callers clamp Y first with CheckTlpWeekPoint, so the result stays
            // between 0 and 6.
            return (int)((Y - pnlMonday.Top) / (pnlTuesDay.Top - (double)pnlMonday.Top));
        }

        /// <summary>
        /// Geeft de dichtstbijzijnde punt in de tlpWeek
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private Point CheckTlpWeekPoint(Point p) {
            // X is limited to the range from mOffSet + interval to mOffSet + 25 intervals, which
            // is the 24-interval span that CalculateDateTimeFromPoint maps to a full day.
            float interval = pnlMonday.GetInterval();
            float lowBoundX = (TIMESOFT_Day_Panel.mOffSet + interval);
            float upperBoundX = TIMESOFT_Day_Panel.mOffSet + interval * 25;
            if (p.X < lowBoundX) {
                p.X = (int)lowBoundX;
            }
            if (p.X >= upperBoundX) {
                p.X = (int)upperBoundX;
            }
            // A Y above Monday is moved to Monday's middle. A Y at or below Sunday's middle is
            // moved to Sunday's middle, so GetHoveredDay never leaves the seven rows.
            if (p.Y < pnlMonday.Top) {
                p.Y = pnlMonday.Top + (pnlMonday.Height / 2);
            }
            if (p.Y >= pnlSunday.Bottom - (pnlSunday.Height / 2)) {
                p.Y = pnlSunday.Bottom - (pnlSunday.Height / 2);
            }
            return p;
        }

        /// <summary>
        /// Calculates the date time from a point from a higher point from tlpWeek;
        /// Only the x coördinate is important.
        /// Only procent of time is important in date and not the exact date
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private DateTime CalculateDateTimeFromPoint(Point p, DateTime reference) {
            // Only the date part of reference is used. The time of day comes entirely from X.
            float x = p.X;
            //compute interval (15 minutes)
            float interval = pnlMonday.GetInterval();
            float lowbound = TIMESOFT_Day_Panel.mOffSet + interval;
            float upperbound = TIMESOFT_Day_Panel.mOffSet + interval * 25;
            x -= lowbound;
            if (x < 0) {
                x = 0;
            }
            // The 24-interval span covers 1440 minutes, so one interval is one hour. With an
            // interval of 40, the span is 960; an X of 500 past the low bound gives 500 * 1440 /
            // 960 = 750 minutes, which is 12 h 30 and stays at 12:30 after rounding.
            int minutes = (int)Math.Round(x * 1440 / (upperbound - lowbound), 0);
            int nminutes = minutes % 60;
            int nhour = minutes / 60;
            //round off to interval
            if (nminutes < 8) {
                nminutes = 0;
            }
            else if (nminutes < 23) {
                nminutes = 15;
            }
            else if (nminutes < 38) {
                nminutes = 30;
            }
            else if (nminutes < 53) {
                nminutes = 45;
            }
            else {
                nminutes = 0;
                nhour++;
            }
            // DateTime only accepts hours 0 to 23. The right edge (1440 minutes) or a time such as
            // 23:55 that rounds up to 24:00 is therefore stored as 23:59.
            if (nhour >= 24) {
                nhour = 23;
                nminutes = 59;
            }
            return new DateTime(reference.Year, reference.Month, reference.Day, nhour, nminutes, 0);
        }

        /// <summary>
        /// Fill the thermostat menu
        /// </summary>
        private void FillThermostatViewMenu() {
            // All three thermostat lists are cleared first so that repeated calls do not create
            // duplicates.
            showThermostatClocksToolStripMenuItem.DropDownItems.Clear();
            cmsThermostatClocks.Items.Clear();
            cmbThermostatZone.ClearItems();
            foreach (TTSensor sensor in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTSensor>(Functions.ThermostatGroup, false).Select(x => x.Value)) {
                if (sensor.IsThermostatOnCentralUnit(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr)) {
                    ToolStripMenuItem thermostatMenuItem = new ToolStripMenuItem(sensor.Name);
                    ToolStripMenuItem thermostatCMSItem = new ToolStripMenuItem(sensor.Name);
                    // The Tag holds the sensor address, which
                    // showThermostatClocksToolStripMenuItem_Click casts back to TTAdres.
                    thermostatMenuItem.Tag = sensor.Address;
                    thermostatCMSItem.Tag = sensor.Address;
                    thermostatMenuItem.Click += new EventHandler(showThermostatClocksToolStripMenuItem_Click);
                    thermostatCMSItem.Click += new EventHandler(showThermostatClocksToolStripMenuItem_Click);
                    showThermostatClocksToolStripMenuItem.DropDownItems.Add(thermostatMenuItem);
                    cmsThermostatClocks.Items.Add(thermostatCMSItem);
                    // The combo box key is the address hash. SetThermoStatViewMode selects by the
                    // same hash, and cmbThermoStatZone_SelectedIndexChanged builds a TTAdres from
                    // it.
                    cmbThermostatZone.AddItem(sensor.Address.GetHashCode(), sensor.Name);
                }
            }
            bool enabled = true;
            // With no thermostat on the active central unit, both the menu entry and the toolbar
            // button are disabled.
            if (cmsThermostatClocks.Items.Count == 0) {
                enabled = false;
            }
            showThermostatClocksToolStripMenuItem.Enabled = enabled;
            tsbThermostat.Enabled = enabled;
        }
        #endregion
        #region event methods

        /// <summary>
        /// Resize events van de tblWeek behandelen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlpWeek_Resize(object sender, EventArgs e) {
            // Rebuilds the panels only while the timesoft view is active and mResizeBusy is not
            // set.
            if (tsbTimesoft.Checked) {
                if (mResizeBusy) {
                    return;
                }
                FillDayPanels();
            }
        }

        /// <summary>
        /// The day panels and their clocks cover tlpWeek: their mouse events go to its handlers,
        /// Y in tlpWeek's coordinates (the day rows), X in a day panel's own (the handlers match
        /// it with the clocks and the hour grid drawn in a day panel).
        /// </summary>
        private void ForwardMouseToWeek(Control control) {
            // Converts a point from the sending control to screen coordinates and then into
            // tlpWeek's client coordinates. X is then shifted by pnlMonday.Left so it matches the
            // day panels' own X.
            MouseEventArgs week(object s, MouseEventArgs e) {
                Point p = tlpWeek.PointToClient(((Control)s).PointToScreen(e.Location));
                return new MouseEventArgs(e.Button, e.Clicks, p.X - pnlMonday.Left, p.Y, e.Delta);
            }
            control.MouseClick += (s, e) => tlpWeek_MouseClick(tlpWeek, week(s, e));
            control.MouseDoubleClick += (s, e) => panel_MouseDoubleClick(tlpWeek, week(s, e));
            control.MouseDown += (s, e) => panel_MouseDown(tlpWeek, week(s, e));
            control.MouseMove += (s, e) => panel_MouseMove(tlpWeek, week(s, e));
            control.MouseUp += (s, e) => panel_MouseUp(tlpWeek, week(s, e));
            // Controls added later are forwarded too. Each call adds its handlers again, so a
            // control passed in twice sends every mouse event twice.
            control.ControlAdded += (s, e) => ForwardMouseToWeek(e.Control);
        }

        /// <summary>
        /// double click event van de panels in de tlpWeek:
        /// Het popup menu toont de editclock
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_MouseDoubleClick(object sender, MouseEventArgs e) {
            // Only the left button counts. The clock under the pointer is picked from the raw X
            // and the clamped Y, and then the edit handler is called directly. When several clocks
            // overlap, the selection menu is shown and SelectedClock is still -1 when the edit
            // handler runs.
            if (e.Button != System.Windows.Forms.MouseButtons.Left) {
                return;
            }
            Point p = CheckTlpWeekPoint(e.Location);
            ShowSelectClock(e.X, p.Y);
            EditClockToolStripButton_Click(null, null);
        }

        /// <summary>
        /// Volgt een klok met de muis
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_MouseDown(object sender, MouseEventArgs e) {
            // Press events with Clicks == 2 are ignored so the second press of a double click does
            // not start a drag. A drag needs a selected clock unless the view is in thermostat
            // mode.
            if (e.Button != System.Windows.Forms.MouseButtons.Left || e.Clicks == 2) return;
            if (SelectedClock != -1 || mViewMode == (byte)TimeSoftViewType.Thermostat) {
                Point p = CheckTlpWeekPoint(e.Location);

                //Coördinaten
                float xpos = e.X;
                int day = GetHoveredDay(p.Y);
                List<int> clocks = mDayPanels[day].GetClocksAtX(xpos, true);

                //Thermostaat mode
                if (mViewMode == (byte)TimeSoftViewType.Thermostat && clocks.Count > 0) {
                    SelectedClock = clocks[0];
                    SelectedList = day;
                    MovingClock = true;
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.SizeWE;
                }
                else {
                    if (clocks.Contains(SelectedClock)) {
                        SelectedList = day;
                        MovingClock = true;
                        Cursor.Current = System.Windows.Forms.Cursors.SizeAll;
                    }
                }
            }
        }

        /// <summary>
        /// zet de klok na het verplaatsen met muis neer
        /// en toond de context menu bij een rechts click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button != System.Windows.Forms.MouseButtons.Left || e.Clicks == 2) return;
            Point p = CheckTlpWeekPoint(e.Location);
            int xpos = p.X;
            int ypos = p.Y;
            // Ending a drag stores the time from the clamped point on the date of the row under
            // the pointer in the shown week, then calls RecalToPast on the clock.
            if (MovingClock) {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                MovingClock = false;
                int day = GetHoveredDay(ypos);
                DateTime newDate = CalculateDateTimeFromPoint(p, GetStartOfWeek().AddDays(day));
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines[SelectedClock].Date = newDate;
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines[SelectedClock].RecalToPast();
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                UpdateSelectedClock();
                // The clocks are looked up at the drop X plus half the dragged clock's width,
                // measured on the day panel where the drag started.
                float center = xpos + (mDayPanels[SelectedList].GetSelectedClockWidth() / 2);
                SelectedClocks = mDayPanels[day].GetClocksAtX(center, true);
                // Moves the clock's tree node to its new position, or rebuilds the tree if that is
                // needed.
                UpdateClockTree();
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            else {
                // A plain left click without a drag selects the clock under the pointer, or offers
                // a menu when several clocks overlap.
                ShowSelectClock(xpos, ypos);  //Laat OverLapContexMenu zien
            }
        }

        /// <summary>
        /// If we are moving the clock:
        /// Compute the accurate clock position based on the Mouse position
        /// and adjust the position of the clock
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_MouseMove(object sender, MouseEventArgs e) {
            Point p = CheckTlpWeekPoint(e.Location);
            int xpos = p.X;
            int ypos = p.Y;

            //Clock message
            if (MovingClock) {
                // Any drag step marks the data as unsaved.
                Saved = false;
                if (mViewMode == (byte)TimeSoftViewType.Thermostat) {
                    Cursor.Current = System.Windows.Forms.Cursors.SizeWE;
                    // In thermostat mode, only the time taken from X matters. Every panel moves
                    // the selected clock's drawing to it, and ClockLines is not written here.
                    DateTime newDate = CalculateDateTimeFromPoint(p, GetStartOfWeek());
                    foreach (TIMESOFT_Day_Panel panel in mDayPanels) {
                        panel.SuspendLayout();
                        panel.SetSelectedClokPosition(newDate, xpos);
                        panel.ResumeLayout();
                    }
                    return;
                }
                else {
                    Cursor.Current = System.Windows.Forms.Cursors.SizeAll;
                    int hoveredDay = GetHoveredDay(ypos);
                    // When the pointer enters another row and the clock is not a multiple clock,
                    // its Date is rewritten to the hovered day straight away. SelectedList is not
                    // updated here, so every step taken away from the starting row rewrites the
                    // Date again.
                    if (hoveredDay != SelectedList && ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines[SelectedClock].IsMultipleClock() == false) {
                        // The time is read half the selected clock's width to the right of the
                        // pointer.
                        p.X += (int)(mDayPanels[SelectedList].GetSelectedClockWidth() / 2);
                        DateTime newDate = CalculateDateTimeFromPoint(p, GetStartOfWeek().AddDays(hoveredDay));
                        ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines[SelectedClock].Date = newDate;
                        ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines[SelectedClock].RecalToPast();
                        UpdateSelectedClock();
                    }
                    foreach (TIMESOFT_Day_Panel panel in mDayPanels) {
                        panel.SuspendLayout();
                        panel.SetSelectedClokPosition(xpos - 4);
                        panel.ResumeLayout();
                    }
                }
            }
            else {
                // When no drag is running, the pointer only changes the cursor. The move cursor
                // shows when the pointer is over a clock that can be dragged.
                int ypostmp = ypos;
                if (SelectedClock != -1 || mViewMode == (byte)TimeSoftViewType.Thermostat) {
                    float xtmp = xpos;
                    int day = GetHoveredDay(ypostmp);
                    List<int> clocks = mDayPanels[day].GetClocksAtX(xtmp, true);

                    //Thermostaat mode
                    if (mViewMode == (byte)TimeSoftViewType.Thermostat) {
                        if (clocks.Count > 0) {
                            Cursor.Current = System.Windows.Forms.Cursors.SizeWE;
                        }
                        else {
                            Cursor.Current = System.Windows.Forms.Cursors.Default;
                        }
                    }
                    else {
                        if (SelectedClock != -1) {
                            if (clocks.Contains(SelectedClock)) {
                                Cursor.Current = System.Windows.Forms.Cursors.SizeAll;
                            }
                            else {
                                Cursor.Current = System.Windows.Forms.Cursors.Default;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Verwerken van clicks op de grafische weergave
        /// dubbel-click toont het venster met clockvoorwaarden
        /// rechter-click toont het menu voor het toevoegen van Clocks
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlpWeek_MouseClick(object sender, MouseEventArgs e) {
            if (e.Button == System.Windows.Forms.MouseButtons.Right) {
                //Toevoegen context menu
                mNewClockPoint = CheckTlpWeekPoint(e.Location);
                // A new menu is built on each right click from existing menu items. A
                // ToolStripItem belongs to one strip at a time, so adding these items takes them
                // away from the strip that held them before.
                ContextMenuStrip cmss = new ContextMenuStrip();
                cmss.Items.Add(addWorkdayClockToolStripMenuItem1);
                cmss.Items.Add(addWeekendClockToolStripMenuItem1);
                // Thermostat mode offers only workday and weekend clocks. The other modes also
                // offer continuous (at the top), presence simulation and special clocks.
                if (mViewMode != (byte)TimeSoftViewType.Thermostat) {
                    cmss.Items.Insert(0, addContiniousClockToolStripMenuItem1);
                    cmss.Items.Add(addPresSimulationClockToolStripMenuItem1);
                    cmss.Items.Add(addSpecialClockToolStripMenuItem1);
                }
                cmss.Show(tlpWeek, e.Location);
            }
        }

        /// <summary>
        /// Toont alle klocks
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbAllClocks_Click(object sender, EventArgs e) {
            SetViewMode((byte)TimeSoftViewType.All);
        }

        /// <summary>
        /// Toont een context menu om te kiezen welke thermostaat clocks weergegeven moeten worden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbThermostat_Click(object sender, EventArgs e) {
            // With exactly one thermostat, its menu item is passed as the sender so the cast to
            // ToolStripMenuItem in the click handler still works. The view then switches without
            // showing a menu.
            if (cmsThermostatClocks.Items.Count == 1) {
                showThermostatClocksToolStripMenuItem_Click(cmsThermostatClocks.Items[0], null);
            }
            else {
                cmsThermostatClocks.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// Toont alle 'niet'-thermostaat clocks
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbNonThermostat_Click(object sender, EventArgs e) {
            SetViewMode((byte)TimeSoftViewType.NoneThermostat);
        }

        /// <summary>
        /// Event gestuurd vanuit het parent window om alle clocks weer te geven
        /// </summary>
        private void showAllClocksToolStripMenuItem_Click(object sender, EventArgs e) {
            SetViewMode((byte)TimeSoftViewType.All);
        }

        /// <summary>
        /// Event gestuurd vanuit het parent window om alle clocks weer te geven behorende bij een thermostaat
        /// </summary>
        private void showThermostatClocksToolStripMenuItem_Click(object sender, EventArgs e) {
            SetThermoStatViewMode((TTAdres)((ToolStripMenuItem)sender).Tag);
        }

        /// <summary>
        /// Event gestuurd vanuit het parent window om alle clocks weer te geven die niet bij een thermostaat horen
        /// </summary>
        private void showAllnoneThermostatClocksToolStripMenuItem_Click(object sender, EventArgs e) {
            SetViewMode((byte)TimeSoftViewType.NoneThermostat);
        }

        /// <summary>
        /// Event gestuurd vanuit het parent window om alle clocks weer te geven behorende bij een thermostaat
        /// </summary>
        private void cmbThermoStatZone_SelectedIndexChanged(object sender, EventArgs e) {
            // mInitTimeSoft is true while SetThermoStatViewMode sets SelectedKey itself. This
            // keeps the change from calling SetThermoStatViewMode again.
            if (mInitTimeSoft) {
                return;
            }
            SetThermoStatViewMode(new TTAdres(cmbThermostatZone.SelectedKey));
        }

        /// <summary>
        /// Event gestuurd vanuit het parent window om een thermostaat zone weer te geven
        /// </summary>
        private void btnPreviousZone_Click(object sender, EventArgs e) {
            // Wraps around: from the first entry, or from no selection (-1), it moves to the last
            // entry.
            int selInd = cmbThermostatZone.SelectedIndex;
            if (selInd <= 0) {
                cmbThermostatZone.SelectedIndex = cmbThermostatZone.ItemCount - 1;
            }
            else {
                cmbThermostatZone.SelectedIndex = selInd - 1;
            }
        }

        /// <summary>
        /// Event gestuurd vanuit het parent window om een thermostaat zone weer te geven
        /// </summary>
        private void btnNextZone_Click(object sender, EventArgs e) {
            int selInd = cmbThermostatZone.SelectedIndex;
            // Wraps around from the last entry to the first. No selection (-1) also ends up on
            // index 0.
            if (selInd >= cmbThermostatZone.ItemCount - 1) {
                cmbThermostatZone.SelectedIndex = 0;
            }
            else {
                cmbThermostatZone.SelectedIndex = selInd + 1;
            }
        }
        #endregion
        #region daily controls
        /// <summary>
        /// Switch View Mode to the selected view
        /// </summary>
        /// <param name="view">TimeSoftViewType index</param>
        private void SetViewMode(int view) {
            // Asking for the thermostat view goes to SetThermoStatViewMode with no address. Every
            // other mode hides the thermostat panel, shows the date controls and turns all regimes
            // and new-clock actions back on.
            if (view == (byte)TimeSoftViewType.Thermostat) {
                SetThermoStatViewMode(null);
            }
            else {
                mViewMode = view;
                tsbThermostat.Checked = false;
                showThermostatClocksToolStripMenuItem.Checked = false;
                panel2.Visible = false;
                tlpTimeSoftDate.Visible = true;
                SelectNoneThermoStatRegimes(true);
                SelectThermoStatRegimes(true);
                EnableRegimes(true);
                EnableNewNoneThermoStatRegimes(true);
                if (mViewMode == (byte)TimeSoftViewType.All) {
                    tsbNonThermostat.Checked = false;
                    showAllnoneThermostatClocksToolStripMenuItem.Checked = false;
                    showAllClocksToolStripMenuItem.Checked = true;
                    tsbAllClocks.Checked = true;
                }
                else if (mViewMode == (byte)TimeSoftViewType.Undefined) { //by deselecting
                    tsbAllClocks.Checked = false;
                    tsbThermostat.Checked = false;
                    tsbNonThermostat.Checked = false;
                }
                else {
                    tsbAllClocks.Checked = false;
                    showAllClocksToolStripMenuItem.Checked = false;
                    showAllnoneThermostatClocksToolStripMenuItem.Checked = true;
                    tsbNonThermostat.Checked = true;
                }

                UpdateAll();
            }
        }

        /// <summary>
        /// Switch View Mode to the selected ThermoStat
        /// </summary>
        /// <param name="thermostatAdres">TTAdres of the Thermostat</param>
        private void SetThermoStatViewMode(TTAdres thermostatAdres) {
            // The thermostat view hides the date controls, shows panel2 and deselects and disables
            // the non-thermostat regimes and new-clock actions.
            mViewMode = (byte)TimeSoftViewType.Thermostat;
            tsbAllClocks.Checked = false;
            tsbNonThermostat.Checked = false;
            showAllClocksToolStripMenuItem.Checked = false;
            showAllnoneThermostatClocksToolStripMenuItem.Checked = false;
            tsbThermostat.Checked = true;
            showThermostatClocksToolStripMenuItem.Checked = true;
            panel2.Visible = true;
            tlpTimeSoftDate.Visible = false;
            SelectNoneThermoStatRegimes(false);
            SelectThermoStatRegimes(true);
            EnableRegimes(false);
            EnableNewNoneThermoStatRegimes(false);
            // mInitTimeSoft is set around the SelectedKey assignment so the combo box handler
            // skips this programmatic change.
            mInitTimeSoft = true;
            cmbThermostatZone.SelectedKey = thermostatAdres.GetHashCode();
            mInitTimeSoft = false;
            try {
                mSensor = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevice<TTSensor>(thermostatAdres);
                UpdateAll();
            }
            catch (Exception) {
                SetViewMode((byte)TimeSoftViewType.Undefined);
            }
        }

        /// <summary>
        /// Enable / Disable all new clock buttons
        /// </summary>
        /// <param name="enable"></param>
        private void EnableNewNoneThermoStatRegimes(bool enable) {
            // The buttons, the menu items and the "1" copies that tlpWeek_MouseClick places in its
            // right-click menu are switched together, so no path to these three clock types is
            // left enabled in thermostat mode.
            newContClocktoolStripButton.Enabled = enable;
            newSpecClocktoolStripButton.Enabled = enable;
            newPresClocktoolStripButton.Enabled = enable;
            addContiniousClockToolStripMenuItem.Enabled = enable;
            addSpecialClockToolStripMenuItem.Enabled = enable;
            addPresSimulationClockToolStripMenuItem.Enabled = enable;
            addContiniousClockToolStripMenuItem1.Enabled = enable;
            addSpecialClockToolStripMenuItem1.Enabled = enable;
            addPresSimulationClockToolStripMenuItem1.Enabled = enable;
        }
        #endregion daily controls  
    }
}
