/*
 * Edits one clock line of the workspace's DoipTable: either a new line from CreateClockLine or the
 * object returned by Clone for an existing one, held in mClock and handed to AddClockLine when OK
 * is pressed. Init creates the controls, builds the working line, fills the clock-table and repeat
 * combos and sets the pickers, with the init flag raised so that the repeat and allow-changes
 * handlers leave the loaded values alone while their controls are being filled. The chosen clock
 * table and repeat interval decide, through cmbClockTable_SelectedIndexChanged and UpdateLayOut,
 * which weekday, month, day-of-month, count and date/time controls are shown. Each control handler
 * writes its value straight into mClock. The two date pickers write back only on Leave, which is
 * why btnOK_Click moves focus before saving.
 */
using be.cyladex.resources.Resources;
using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using System.Linq;

using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.Classes;

namespace be.cyladex.nbtbase.forms
{
    public class FormClock : Form
    {
        /// <summary>
        /// Key into DoipTable.ClockLines for an existing line, or -1 for a new one; makeTempClock
        /// replaces -1 with the hash code of the new line's Address.
        /// </summary>
        private int mKey;
        private FormMain FrmMain;
        /// <summary>
        /// Stays true until the end of Init. cmbRepeat_SelectedIndexChanged and
        /// chbAllowUserChanges_CheckedChanged check it, so the selections made during setup don't
        /// write into mClock.
        /// </summary>
        private bool init = true;
        /// <summary>
        /// Working clock line. Every handler edits it, and btnOK_Click passes it to AddClockLine.
        /// </summary>
        private TTClockLine mClock;
        /// <summary>
        /// Stored line that mClock was cloned from; it is set only when an existing key is edited.
        /// </summary>
        private TTClockLine mOrgClock;
        /// <summary>
        /// Supplies every user-visible string of this dialog, such as combo entries, labels,
        /// tooltips and messages.
        /// </summary>
        private ResourceManager rsmClock;
        private IContainer components;
        private Label lblClockTable;
        private TTComboBox cmbClockTable;
        private GroupBox grbClockSettings;
        private Label lblReference;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private OKCancelPanel okCancelPanel1;
        private CheckBox chbSaturday;
        private CheckBox chbFriday;
        private TableLayoutPanel pnlDays;
        private Label lblExecuteOn;
        private CheckBox chbSunday;
        private CheckBox chbThursday;
        private CheckBox chbMonday;
        private CheckBox chbTuesday;
        private CheckBox chbWednesday;
        private Panel pnlExecuteOn;
        private CheckBox chbAllowUserChanges;
        private TextBox txbClockName;
        private Label lblClockName;
        private ToolTip toolTip1;
        private Panel pnlRepeat;
        private ComboBox cmbRepeat;
        /// <summary>
        /// DomainUpDown whose items are boxed ints placed by fillRepeatCount; its selection is
        /// copied into mClock.RepCount.
        /// </summary>
        private DomainUpDown numericUpDown1;
        private Label lblRepeat;
        private TableLayoutPanel tblBody;
        private Panel panel2;
        private Panel panel1;
        private Panel pnlHeader;
        private Panel pnlSelection;
        private FncSelector fncSelector1;
        private Panel pnlMonthly;
        private TableLayoutPanel tblMonth;
        private CheckBox chkDec;
        private CheckBox chkNov;
        private CheckBox chkOct;
        private CheckBox chkSep;
        private CheckBox chkAugustus;
        private CheckBox chkJuli;
        private CheckBox chkJun;
        private CheckBox chkMei;
        private CheckBox chkApr;
        private CheckBox chkMar;
        private CheckBox chkFeb;
        private CheckBox chkJan;
        private Panel panel3;
        private Label label1;
        /// <summary>
        /// Day-of-month selector, shown only for repeat interval 4; fillMonthDay fills it with
        /// boxed ints from 31 down to 1.
        /// </summary>
        private DomainUpDown dudDayOfMonth;

        /// <summary>
        /// Calls neither Init nor InitializeComponent, so no controls exist and mClock stays null
        /// on an instance built this way.
        /// </summary>
        public FormClock()
        {
        }

        /// <summary>
        /// Opens a line with no preset date and no preset output address.
        /// </summary>
        public FormClock(int key, ClockTableTypes table, FormMain parent)
        {
            Init(key, table, parent, null, null);
        }

        /// <summary>
        /// Passes an address whose function, number and central unit become the new line's output;
        /// an address whose mFnc is 0x14 also narrows the clock-table choices.
        /// </summary>
        public FormClock(int key, ClockTableTypes table, FormMain parent, TTAdres adr)
        {
            Init(key, table, parent, default(DateTime?), adr);
        }

        /// <summary>
        /// The date is handed to CreateClockLine only when key is -1, that is, when a new line is
        /// made.
        /// </summary>
        public FormClock(int key, ClockTableTypes table, FormMain formMain, DateTime temp)
        {
            Init(key, table, formMain, temp, null);
        }

        public FormClock(int key, ClockTableTypes table, FormMain parent, DateTime temp, TTAdres adr)
        {
            Init(key, table, parent, temp, adr);
        }

        /// <summary>
        /// The order matters: InitializeComponent must create the controls first, makeTempClock
        /// must create mClock before anything reads it, and the combos and pickers are filled from
        /// mClock afterwards.
        /// </summary>
        private void Init(int key, ClockTableTypes table, FormMain formMain, DateTime? temp, TTAdres adr)
        {
            mKey = key;
            FrmMain = formMain;
            InitializeComponent();
            fncSelector1.DelayVisible = false;
            // Enter and Escape map to the OK/Cancel panel's buttons; only OK gets an extra
            // handler, so Cancel just closes without calling AddClockLine.
            this.AcceptButton = okCancelPanel1.OKButton;
            this.CancelButton = okCancelPanel1.CancelButton;
            okCancelPanel1.OKButton.Click += new System.EventHandler(this.btnOK_Click);
            // Strings come from the ClockForm resource set in the assembly that contains
            // ProsoftNames.
            rsmClock = new System.Resources.ResourceManager("be.cyladex.resources.Resources.ClockForm", typeof(ProsoftNames).Assembly);
            fncSelector1.setParentFnc(0x45);
            fncSelector1.setTables(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            fncSelector1.Changed += new FncSelectorHandler(fncSelector1_Changed);
            fncSelector1.TableChanged += new FncSelectorHandler(fncSelector1_TableChanged);
            fncSelector1.New_Button_Clicked += new FncSelectorNewHandler(fncSelector1_New_Button_Clicked);
            fncSelector1.Edit_Button_Clicked += new FncSelectorEditHandler(fncSelector1_Edit_Button_Clicked);
            // The resource text holds "\n" as two literal characters; Replace turns each into a
            // real line break so the tooltip spans several lines.
            toolTip1.SetToolTip(chbMonday, rsmClock.GetString("ExecuteOnWorkDays").Replace(@"\n", "\n"));
            toolTip1.SetToolTip(chbTuesday, rsmClock.GetString("ExecuteOnWorkDays").Replace(@"\n", "\n"));
            toolTip1.SetToolTip(chbWednesday, rsmClock.GetString("ExecuteOnWorkDays").Replace(@"\n", "\n"));
            toolTip1.SetToolTip(chbThursday, rsmClock.GetString("ExecuteOnWorkDays").Replace(@"\n", "\n"));
            toolTip1.SetToolTip(chbFriday, rsmClock.GetString("ExecuteOnWorkDays").Replace(@"\n", "\n"));
            toolTip1.SetToolTip(chbSaturday, rsmClock.GetString("ExecuteOnWorkDays").Replace(@"\n", "\n"));
            toolTip1.SetToolTip(chbSunday, rsmClock.GetString("ExecuteOnWorkDays").Replace(@"\n", "\n"));
            toolTip1.SetToolTip(lblExecuteOn, rsmClock.GetString("ExecuteOnWorkDays").Replace(@"\n", "\n"));
            // Must run before ParentDevice, FillCmbClockTable and FillCmbRepeat, which all read
            // mClock.
            makeTempClock(table, temp, adr);
            fncSelector1.ParentDevice = mClock;
            // For this address kind the selector gets parent option 1 and the table combo offers
            // only the workday and weekend lists.
            if (adr != null && adr.mFnc == 0x14)
            {
                fncSelector1.setParentOpt(1);
                FillCmbClockTable(1);
            }
            else
            {
                FillCmbClockTable(0);
            }
            // Runs while init is true, so selecting the stored interval only lays out the controls
            // and does not reset RepCount, Days or Date.
            FillCmbRepeat();
            fncSelector1.setFncSet(mClock.mOutput, -1, false, false);
            // setAllowUserChanges sets the checkbox while init still blocks its handler; the
            // following call then sets the name controls from the stored AllowUserChanges value.
            setAllowUserChanges();
            EnableClockNameVisuals(mClock.AllowUserChanges);
            // Moves back to the Monday of the current week. Sunday goes back 6 days; any other day
            // goes back DayOfWeek - 1 days, so Wednesday (3) gives AddDays(-2).
            DateTime thisDay = DateTime.Now.Date;
            if (thisDay.DayOfWeek == DayOfWeek.Sunday)
            {
                thisDay = thisDay.AddDays(-6);
            }
            else
            {
                thisDay = thisDay.AddDays(-1 * (int)thisDay.DayOfWeek + 1);
            }
            // Subtracting Day - 1 gives the first day of that Monday's month. A Monday on day 15
            // gives AddDays(-14), which is day 1. Dates before it can't be picked.
            dateTimePicker1.MinDate = thisDay.AddDays(-1 * (thisDay.Day - 1));
            dateTimePicker1.MaxDate = new DateTime(2099, 12, 31, 23, 59, 59);
            // The time picker is bounded to today from 00:00 to 23:59:59, so only its hour and
            // minute carry meaning.
            dateTimePicker2.MinDate = DateTime.Now.Date;
            dateTimePicker2.MaxDate = dateTimePicker2.MinDate.Add(new TimeSpan(23, 59, 59));
            try
            {
                // DateTimePicker throws ArgumentOutOfRangeException when the value lies outside
                // MinDate..MaxDate, for example a stored date in an earlier month.
                dateTimePicker1.Value = mClock.Date.Date;
            }

            catch (ArgumentOutOfRangeException)
            {
                // Falls back to today. Setting Value does not write into mClock because the
                // picker's handler runs on Leave, so the handler is called here to store today's
                // date with the clock's hour and minute.
                dateTimePicker1.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                dateTimePicker1_ValueChanged(this, new EventArgs());

            }

            // Built on today's date so it stays inside the range set just above; only the stored
            // hour and minute are taken from mClock.
            dateTimePicker2.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, mClock.Date.Hour, mClock.Date.Minute, 0);
            string[] daynames = TTScreenSaver.GetDayNames();
            // Each box gets the same number as its name index and as the day number used by
            // SetExecuteOnDay and SetCheckBox: Monday is 1 through Saturday 6, and Sunday is 0.
            InitChbDay(chbMonday, 1, daynames);
            InitChbDay(chbTuesday, 2, daynames);
            InitChbDay(chbWednesday, 3, daynames);
            InitChbDay(chbThursday, 4, daynames);
            InitChbDay(chbFriday, 5, daynames);
            InitChbDay(chbSaturday, 6, daynames);
            InitChbDay(chbSunday, 0, daynames);

            string[] monthNames = TTScreenSaver.GetMonthNames();
            // Months are numbered from 0 (January) to 11 (December), both for the name array and
            // for SetExecuteOnMonth.
            InitChbMonth(chkJan, 0, monthNames);
            InitChbMonth(chkFeb, 1, monthNames);
            InitChbMonth(chkMar, 2, monthNames);
            InitChbMonth(chkApr, 3, monthNames);
            InitChbMonth(chkMei, 4, monthNames);
            InitChbMonth(chkJun, 5, monthNames);
            InitChbMonth(chkJuli, 6, monthNames);
            InitChbMonth(chkAugustus, 7, monthNames);
            InitChbMonth(chkSep, 8, monthNames);
            InitChbMonth(chkOct, 9, monthNames);
            InitChbMonth(chkNov, 10, monthNames);
            InitChbMonth(chkDec, 11, monthNames);

            // From here on, repeat and allow-changes changes are written into mClock.
            init = false;
        }

        /// <summary>
        /// Stores the day number in Tag, where chbDay_CheckedChanged reads it back as an int.
        /// </summary>
        private void InitChbDay(CheckBox chbDay, int dayOfweek, string[] daynames)
        {
            chbDay.Text = daynames[dayOfweek];
            chbDay.Tag = dayOfweek;
            chbDay.CheckedChanged += new System.EventHandler(this.chbDay_CheckedChanged);
        }

        /// <summary>
        /// Stores the zero-based month in Tag for chbMongth_CheckedChanged.
        /// </summary>
        private void InitChbMonth(CheckBox chbMonth, int month, string[] monthNames)
        {
            chbMonth.Text = monthNames[month];
            chbMonth.Tag = month;
            chbMonth.CheckedChanged += new System.EventHandler(this.chbMongth_CheckedChanged);
        }

        /// <summary>
        /// With key -1 a new line is created for the active central unit; otherwise the stored line
        /// at mKey is cloned, so edits go to the clone and the table entry stays as it was until
        /// OK.
        /// </summary>
        private void makeTempClock(ClockTableTypes Table, DateTime? dt, TTAdres adr)
        {
            if (mKey == -1)
            {
                mClock = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateClockLine(Table, WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr, dt);
                if (adr != null)
                {
                    // A preset output for the given address, with Actions.ALL and the DAY preset,
                    // so a line opened for a device already points at it.
                    mClock.mOutput = new TTFncSet(adr.mFnc, adr.mNr, adr.CentralUnit, Actions.ALL, (byte)Presets.DAY, 0);
                }
                // From here mKey no longer marks a new line.
                mKey = mClock.Address.GetHashCode();
            }
            else
            {
                // Indexing ClockLines with a key it does not hold lets its own lookup behaviour
                // decide what happens.
                mOrgClock = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines[mKey];
                mClock = (TTClockLine)mOrgClock.Clone();
                // Workday and weekend lines have their days checked against the global
                // work/weekend day set when they are loaded.
                if (mClock.ClockList == ClockTableTypes.LST_WKEND || mClock.ClockList == ClockTableTypes.LST_WORKD)
                {
                    mClock.CheckDays(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.GetWorkWeekendDays());
                }
            }
        }

        /// <summary>
        /// view 1 offers only the workday and weekend lists; any other value offers all five. The
        /// ints passed are the item keys 0 to 4.
        /// </summary>
        private void FillCmbClockTable(int view)
        {
            if (view == 1)
            {
                this.cmbClockTable.AddItem(new CmbObjectT<ClockTableTypes>(1, rsmClock.GetString("LST_WORKD"), false, ClockTableTypes.LST_WORKD));
                this.cmbClockTable.AddItem(new CmbObjectT<ClockTableTypes>(2, rsmClock.GetString("LST_WKEND"), false, ClockTableTypes.LST_WKEND));
            }
            else
            {
                this.cmbClockTable.AddItem(new CmbObjectT<ClockTableTypes>(0, rsmClock.GetString("LST_CONT"), false, ClockTableTypes.LST_CONT));
                this.cmbClockTable.AddItem(new CmbObjectT<ClockTableTypes>(1, rsmClock.GetString("LST_WORKD"), false, ClockTableTypes.LST_WORKD));
                this.cmbClockTable.AddItem(new CmbObjectT<ClockTableTypes>(2, rsmClock.GetString("LST_WKEND"), false, ClockTableTypes.LST_WKEND));
                this.cmbClockTable.AddItem(new CmbObjectT<ClockTableTypes>(3, rsmClock.GetString("LST_SIMU"), false, ClockTableTypes.LST_SIMU));
                this.cmbClockTable.AddItem(new CmbObjectT<ClockTableTypes>(4, rsmClock.GetString("LST_SPEC"), false, ClockTableTypes.LST_SPEC));
            }
            // Selects the entry whose table equals mClock.ClockList. FirstOrDefault yields null
            // when none matches, for example an LST_CONT line in view 1, and then no entry is
            // selected.
            this.cmbClockTable.SelectedItem = this.cmbClockTable.Items.OfType<CmbObjectT<ClockTableTypes>>().Where<CmbObjectT<ClockTableTypes>>(x => x.DataObject.Equals(mClock.ClockList)).FirstOrDefault<CmbObjectT<ClockTableTypes>>();
        }

        /// <summary>
        /// Entry Index values 0 to 4 are the RepInterval codes the rest of the form branches on.
        /// </summary>
        private void FillCmbRepeat()
        {
            cmbRepeat.Items.Add(new CmbObject(0, rsmClock.GetString("RP_ONCE")));
            cmbRepeat.Items.Add(new CmbObject(1, rsmClock.GetString("RP_MIN")));
            cmbRepeat.Items.Add(new CmbObject(2, rsmClock.GetString("RP_HOUR")));
            cmbRepeat.Items.Add(new CmbObject(3, rsmClock.GetString("RP_DAY")));
            cmbRepeat.Items.Add(new CmbObject(4, rsmClock.GetString("RP_MONTH")));
            // Leaves SelectedIndex unchanged when no entry matches RepInterval, as with interval
            // 5, which has no entry here.
            for (int i = 0; i < cmbRepeat.Items.Count; i++)
            {
                if (((CmbObject)cmbRepeat.Items[i]).Index == mClock.RepInterval)
                {
                    cmbRepeat.SelectedIndex = i;
                    break;
                }
            }
            SelectRepeatInterval();
        }

        /// <summary>
        /// Selects the entry whose Index equals mClock.RepInterval; it is called again when the
        /// repeat panel is shown after a table change.
        /// </summary>
        private void SelectRepeatInterval()
        {
            for (int i = 0; i < cmbRepeat.Items.Count; i++)
            {
                if (((CmbObject)cmbRepeat.Items[i]).Index == mClock.RepInterval)
                {
                    cmbRepeat.SelectedIndex = i;
                    break;
                }
            }
        }


        /// <summary>
        /// Copies the selector's function set into the clock's output, then re-evaluates the
        /// allow-changes controls because IsThermoStatClock is asked again after the output
        /// changes.
        /// </summary>
        private void fncSelector1_Changed(object sender)
        {
            mClock.mOutput = fncSelector1.GetTTFncSet();
            setAllowUserChanges();
        }

        /// <summary>
        /// Reloads the selector's tables when it reports a table change.
        /// </summary>
        private void fncSelector1_TableChanged(object sender)
        {
            fncSelector1.setTables(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
        }

        /// <summary>
        /// Opens creation of a new device of the selected function through a fresh FormList and
        /// returns the device the helper produces to the selector.
        /// </summary>
        private TTDevice fncSelector1_New_Button_Clicked(FncSelector sender)
        {
            return FunctionSelectorButtonHandler.Handle_New_Press(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, new FormList(FrmMain, 0), sender.GetTTFncSet().mFnc, null);
        }

        /// <summary>
        /// Same as the New handler but for editing; the selected set's function, load and central
        /// unit identify the device.
        /// </summary>
        private TTDevice fncSelector1_Edit_Button_Clicked(FncSelector sender)
        {
            var set = sender.GetTTFncSet();
            return FunctionSelectorButtonHandler.TryHandle_Edit_Press(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, new FormList(FrmMain, 0), set.mFnc, set.Load, set.Centrale);

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Moving focus to OK and pumping messages lets the Leave handlers of the date and time
            // pickers run first, so their last edits reach mClock.Date before it is saved.
            okCancelPanel1.OKButton.Focus();
            Application.DoEvents();
            // With the name controls disabled or hidden the text box is empty, so the saved Name
            // is an empty string.
            mClock.Name = txbClockName.Text;
            // A set without a device means no function has been chosen; returning keeps the dialog open.
            if (!mClock.mOutput.HasDevice())
            {
                TTMessageBox.Show(rsmClock.GetString("SELECT_FUNC"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Both caught exceptions only show a message; the form still closes afterwards and the
            // line is not added.
            try
            {
                WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.AddClockLine(mClock);
            }

            catch (ArgumentNullException)
            {
                TTMessageBox.Show(rsmClock.GetString("msb_Text3"));
            }

            catch (MaximumThermostatActionsReachted ex)
            {
                // The message is formatted with the limit that the exception carries.
                TTMessageBox.Show(String.Format(rsmClock.GetString("msb_Text1"), ex.Maxium));
            }
            Close();
            base.Dispose();
        }

        private void cmbClockTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tracks whether the list actually changed, so the day set is reset only on a real
            // switch and not when the same list is selected again, as happens during Init.
            bool changed = false;
            if (!mClock.ClockList.Equals(((CmbObjectT<ClockTableTypes>)cmbClockTable.SelectedItem).DataObject))
            {
                changed = true;
            }
            mClock.ClockList = ((CmbObjectT<ClockTableTypes>)cmbClockTable.SelectedItem).DataObject;

            if (mClock.ClockList == ClockTableTypes.LST_WKEND || mClock.ClockList == ClockTableTypes.LST_WORKD)
            {
                if (changed)
                {
                    // Switching to a workday or weekend list loads the days from the global
                    // work/weekend settings.
                    mClock.SetDays(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.GetWorkWeekendDays());
                }
                pnlDays.Visible = true;
                pnlRepeat.Visible = false;
                pnlMonthly.Visible = false;
                // Refreshes each weekday box from mClock; days that belong to another list become
                // disabled and indeterminate.
                SetCheckBox(chbMonday, 1);
                SetCheckBox(chbTuesday, 2);
                SetCheckBox(chbWednesday, 3);
                SetCheckBox(chbThursday, 4);
                SetCheckBox(chbFriday, 5);
                SetCheckBox(chbSaturday, 6);
                SetCheckBox(chbSunday, 0);
            }
            else
            {
                // Other lists show the repeat panel and reselect the stored interval; UpdateLayOut
                // then decides which inner controls appear.
                pnlMonthly.Visible = false;
                pnlDays.Visible = false;
                pnlRepeat.Visible = true;
                SelectRepeatInterval();
            }
            UpdateLayOut();
        }

        /// <summary>
        /// Serves both weekday and month boxes. Day boxes sit in pnlDays and month boxes in
        /// tblMonth, and the parent picks which getter is used.
        /// </summary>
        private void SetCheckBox(CheckBox chbDay, int dayofweek)
        {
            if (mClock.ClockList == ClockTableTypes.LST_WKEND || mClock.ClockList == ClockTableTypes.LST_WORKD)
            {
                // In workday/weekend mode a day whose global clock table is a different list can't
                // be chosen, for example a Saturday mapped to the weekend table while editing a
                // workday line.
                if (
                     WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.getClockTable(dayofweek).GetClockTableType()
                        != mClock.ClockList)
                {
                    chbDay.Enabled = false;
                    // Moving to Indeterminate changes Checked and raises CheckedChanged, and
                    // chbDay_CheckedChanged ignores that state, so mClock is not changed.
                    chbDay.CheckState = CheckState.Indeterminate;
                    return;
                }
            }
            chbDay.Enabled = true;
            // Month boxes read month flags only when the interval is 4; under any other interval
            // they read day flags.
            if (mClock.RepInterval == 4 && chbDay.Parent == tblMonth)
            {
                chbDay.Checked = mClock.GetExecuteOnMonth(dayofweek);
            }
            else
            {
                chbDay.Checked = mClock.GetExecuteOnDay(dayofweek);
            }
        }

        /// <summary>
        /// Writes the day flag for the day number in Tag; the Indeterminate guard skips the change
        /// made by SetCheckBox for disabled days.
        /// </summary>
        private void chbDay_CheckedChanged(object sender, System.EventArgs e)
        {
            var sen = (CheckBox)sender;
            if (sen.CheckState == CheckState.Indeterminate)
            {
                return;
            }
            mClock.SetExecuteOnDay((int)sen.Tag, sen.Checked);
        }

        /// <summary>
        /// Writes the month flag for the zero-based month in Tag; there is no Indeterminate guard
        /// because month boxes are never set to that state.
        /// </summary>
        private void chbMongth_CheckedChanged(object sender, System.EventArgs e)
        {
            var sen = (CheckBox)sender;
            mClock.SetExecuteOnMonth((int)sen.Tag, sen.Checked);
        }

        /// <summary>
        /// Wired to Leave: combines the picked year, month and day with the stored hour and minute,
        /// with seconds set to 0.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            mClock.Date = new DateTime(dateTimePicker1.Value.Year,
                                    dateTimePicker1.Value.Month,
                                    dateTimePicker1.Value.Day,
                                    mClock.Date.Hour,
                                    mClock.Date.Minute,
                                    0
                );
        }

        /// <summary>
        /// Wired to Leave: keeps the stored date and takes only the hour and minute from the time
        /// picker, so the picker's own date (today) is discarded.
        /// </summary>
        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            mClock.Date = new DateTime(mClock.Date.Year,
                                    mClock.Date.Month,
                                    mClock.Date.Day,
                                    dateTimePicker2.Value.Hour,
                                    dateTimePicker2.Value.Minute,
                                    0
                );
        }

        private void cmbRepeat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // During Init only the layout is refreshed; RepInterval and the fields below keep
            // their loaded values.
            if (init)
            {
                UpdateLayOut();
                return;
            }
            mClock.RepInterval = ((CmbObject)cmbRepeat.SelectedItem).Index;
            // Intervals other than 0 and 3 start with a count of 1. Every list in fillRepeatCount
            // contains 1, so the First lookup in UpdateLayOut finds it.
            if (mClock.RepInterval != 0 &&
                mClock.RepInterval != 3
                )
            {
                mClock.RepCount = 1;
            }
            // Interval 3 sets Days to 1. Interval 4 moves Date to 1 January of this year, keeping
            // the time. Interval 1 moves it to 1 January at midnight, and interval 5 to 1 January
            // keeping the time.
            if (mClock.RepInterval == 3)
            {
                mClock.Days = 1;
            }
            else if (mClock.RepInterval == 4)
            {
                // Because January has 31 days, any day later chosen in dudDayOfMonth gives a valid
                // date.
                mClock.Date = new DateTime(DateTime.Now.Year, 1, 1, mClock.Date.Hour, mClock.Date.Minute, 0);
                mClock.Days = 1;
            }
            else if (mClock.RepInterval == 1)
            {
                mClock.Date = new DateTime(DateTime.Now.Year, 1, 1);
                mClock.RepCount = 1;
            }
            else if (mClock.RepInterval == 5)
            {
                mClock.Date = new DateTime(DateTime.Now.Year, 1, 1, mClock.Date.Hour, mClock.Date.Minute, 0);
            }
            // Interval 5 has only the single count 1, so its count control can't be changed.
            numericUpDown1.Enabled = (mClock.RepInterval != 5);
            UpdateLayOut();
        }

        /// <summary>
        /// The items are boxed ints, so the unboxing cast holds for any selection.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            mClock.RepCount = (int)numericUpDown1.SelectedItem;
        }

        /// <summary>
        /// A thermostat clock always allows user changes. The box is forced on and locked;
        /// otherwise it mirrors mClock.AllowUserChanges. Outside Init, changing Checked here runs
        /// chbAllowUserChanges_CheckedChanged, which writes the flag back and may reset the name.
        /// </summary>
        private void setAllowUserChanges()
        {
            if (mClock.IsThermoStatClock(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable))
            {
                chbAllowUserChanges.Checked = true;
                chbAllowUserChanges.Enabled = false;
                EnableClockNameVisuals(true);
            }
            else
            {
                chbAllowUserChanges.Checked = mClock.AllowUserChanges;
                chbAllowUserChanges.Enabled = true;
                EnableClockNameVisuals(chbAllowUserChanges.Checked);
            }
        }

        /// <summary>
        /// Shows the controls that match the current list and interval. Interval 0 shows the date
        /// and time with the DATE_TIME label. Interval 1 shows only the count. Interval 2 shows the
        /// count and time. Interval 3 shows weekdays and time. Interval 4 shows the day of month,
        /// months and time. Interval 5 shows the date, time and a locked count of 1.
        /// </summary>
        private void UpdateLayOut()
        {

            // Hidden first so that only the interval 4 branch brings it back.
            dudDayOfMonth.Visible = false;
            // Workday and weekend lists show only the weekday boxes and the time, under the TIME
            // label.
            if (mClock.ClockList == ClockTableTypes.LST_WORKD || mClock.ClockList == ClockTableTypes.LST_WKEND)
            {
                dateTimePicker1.Visible = false;
                numericUpDown1.Visible = false;
                cmbRepeat.Visible = false;
                lblRepeat.Visible = false;
                pnlMonthly.Visible = false;
                pnlDays.Visible = true;
                this.lblReference.Text = rsmClock.GetString("TIME");
            }
            else
            {
                dateTimePicker1.Visible = false;
                cmbRepeat.Visible = true;
                lblRepeat.Visible = false;
                pnlMonthly.Visible = false;
                dateTimePicker2.Visible = true;
                if (mClock.RepInterval == 5)
                {
                    dateTimePicker1.Visible = true;
                }
                if (mClock.RepInterval == 1)
                {
                    dudDayOfMonth.Visible = false;
                    numericUpDown1.Visible = false;
                    dateTimePicker2.Visible = false;
                }
                // Intervals 1, 2, 4 and 5 refill the count list. First throws
                // InvalidOperationException when RepCount is not in the refilled list, so RepCount
                // must be one of its values, for example 1 to 12 for interval 2 only as 12, 6, 4,
                // 3, 2 or 1.
                if (mClock.RepInterval != 0 &&
                    mClock.RepInterval != 3)
                {
                    fillRepeatCount();
                    // Setting the selection raises numericUpDown1_ValueChanged, which writes the
                    // same count back to RepCount.
                    this.numericUpDown1.SelectedItem = numericUpDown1.Items.OfType<int>().First<int>(x => x == mClock.RepCount);
                    numericUpDown1.Visible = true;
                }
                else
                {
                    numericUpDown1.Visible = false;
                }
                if (mClock.RepInterval == 3)
                {
                    SetCheckBox(chbMonday, 1);
                    SetCheckBox(chbTuesday, 2);
                    SetCheckBox(chbWednesday, 3);
                    SetCheckBox(chbThursday, 4);
                    SetCheckBox(chbFriday, 5);
                    SetCheckBox(chbSaturday, 6);
                    SetCheckBox(chbSunday, 0);
                    // The weekday panel moves into the slot below the repeat controls, at y 30,
                    // and is raised above the other panels sharing pnlSelection.
                    pnlDays.Location = new System.Drawing.Point(1, 30);
                    pnlDays.Visible = true;
                    pnlDays.BringToFront();
                }
                else if (mClock.RepInterval == 4)
                {
                    dudDayOfMonth.Visible = true;
                    numericUpDown1.Visible = false;
                    this.fillMonthDay();
                    // The day list must be filled before this selection. Selecting raises
                    // dudDayOfMonth_SelectedItemChanged, which stores the same day back into Date.
                    this.dudDayOfMonth.SelectedItem = mClock.Date.Day;
                    pnlDays.Visible = false;
                    pnlDays.Location = new System.Drawing.Point(1, 4);
                    // Month boxes use zero-based months, matching the Tag values set by
                    // InitChbMonth.
                    SetCheckBox(chkJan, 0);
                    SetCheckBox(chkFeb, 1);
                    SetCheckBox(chkMar, 2);
                    SetCheckBox(chkApr, 3);
                    SetCheckBox(chkMei, 4);
                    SetCheckBox(chkJun, 5);
                    SetCheckBox(chkJuli, 6);
                    SetCheckBox(chkAugustus, 7);
                    SetCheckBox(chkSep, 8);
                    SetCheckBox(chkOct, 9);
                    SetCheckBox(chkNov, 10);
                    SetCheckBox(chkDec, 11);
                    pnlMonthly.Location = new System.Drawing.Point(1, 30);
                    pnlMonthly.Visible = true;
                    pnlMonthly.BringToFront();
                }
                else
                {
                    // The panels go back to the top position, y 4, so a later table or interval
                    // change starts from a known layout.
                    pnlDays.Visible = false;
                    pnlMonthly.Visible = false;
                    pnlDays.Location = new System.Drawing.Point(1, 4);
                    pnlMonthly.Location = new System.Drawing.Point(1, 4);
                }
                // For intervals 1 to 4 the date is derived, so the picker is hidden and the label
                // reads REF_DATE_TIME; for once (0) and interval 5 the date picker is shown.
                if (mClock.RepInterval != 0
                    && mClock.RepInterval != 5)
                {
                    dateTimePicker1.Visible = false;
                    this.lblReference.Text = rsmClock.GetString("REF_DATE_TIME");
                }
                else
                {
                    dateTimePicker1.Visible = true;
                    this.lblReference.Text = rsmClock.GetString("DATE_TIME");
                }
            }
        }

        /// <summary>
        /// Refills the count choices for the current interval, each list in descending order and
        /// ending with 1. Intervals 0 and 3 get an empty list, which UpdateLayOut never searches.
        /// </summary>
        private void fillRepeatCount()
        {
            this.numericUpDown1.Items.Clear();
            if (mClock.RepInterval == 1)
            {
                numericUpDown1.Items.Add(30);
                numericUpDown1.Items.Add(20);
                numericUpDown1.Items.Add(15);
                numericUpDown1.Items.Add(10);
                numericUpDown1.Items.Add(6);
                numericUpDown1.Items.Add(5);
                numericUpDown1.Items.Add(4);
                numericUpDown1.Items.Add(3);
                numericUpDown1.Items.Add(2);
                numericUpDown1.Items.Add(1);
            }
            else if (mClock.RepInterval == 2)
            {
                numericUpDown1.Items.Add(12);
                numericUpDown1.Items.Add(6);
                numericUpDown1.Items.Add(4);
                numericUpDown1.Items.Add(3);
                numericUpDown1.Items.Add(2);
                numericUpDown1.Items.Add(1);
            }
            else if (mClock.RepInterval == 4)
            {
                numericUpDown1.Items.Add(6);
                numericUpDown1.Items.Add(4);
                numericUpDown1.Items.Add(3);
                numericUpDown1.Items.Add(2);
                numericUpDown1.Items.Add(1);
            }
            else if (mClock.RepInterval == 5)
            {
                numericUpDown1.Items.Add(1);
                // The only count is 1, so the control is locked as well.
                numericUpDown1.Enabled = false;
            }
        }


        /// <summary>
        /// The values run from 31 down to 1 whatever the month; the existing handler comment covers
        /// days that don't fit the stored month.
        /// </summary>
        private void fillMonthDay()
        {
            this.dudDayOfMonth.Items.Clear();
            dudDayOfMonth.Items.Add(31);
            dudDayOfMonth.Items.Add(30);
            dudDayOfMonth.Items.Add(29);
            dudDayOfMonth.Items.Add(28);
            dudDayOfMonth.Items.Add(27);
            dudDayOfMonth.Items.Add(26);
            dudDayOfMonth.Items.Add(25);
            dudDayOfMonth.Items.Add(24);
            dudDayOfMonth.Items.Add(23);
            dudDayOfMonth.Items.Add(22);
            dudDayOfMonth.Items.Add(21);
            dudDayOfMonth.Items.Add(20);
            dudDayOfMonth.Items.Add(19);
            dudDayOfMonth.Items.Add(18);
            dudDayOfMonth.Items.Add(17);
            dudDayOfMonth.Items.Add(16);
            dudDayOfMonth.Items.Add(15);
            dudDayOfMonth.Items.Add(14);
            dudDayOfMonth.Items.Add(13);
            dudDayOfMonth.Items.Add(12);
            dudDayOfMonth.Items.Add(11);
            dudDayOfMonth.Items.Add(10);
            dudDayOfMonth.Items.Add(9);
            dudDayOfMonth.Items.Add(8);
            dudDayOfMonth.Items.Add(7);
            dudDayOfMonth.Items.Add(6);
            dudDayOfMonth.Items.Add(5);
            dudDayOfMonth.Items.Add(4);
            dudDayOfMonth.Items.Add(3);
            dudDayOfMonth.Items.Add(2);
            dudDayOfMonth.Items.Add(1);
        }

        /// <summary>
        /// Ignored during Init, so loading the checkbox doesn't rename the clock.
        /// </summary>
        private void chbAllowUserChanges_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
            {
                return;
            }
            mClock.AllowUserChanges = chbAllowUserChanges.Checked;
            // Turning user changes on renames the clock after its output device, as
            // DoipTable.GetName returns it, before the name box shows it.
            if (mClock.AllowUserChanges)
            {
                mClock.Name = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetName(mClock.mOutput);
            }
            EnableClockNameVisuals(mClock.AllowUserChanges);
        }

        /// <summary>
        /// Thermostat clocks hide the name controls and clear the text whatever enable says.
        /// Otherwise the name controls follow the checkbox, and the text shows mClock.Name only
        /// when enable is true.
        /// </summary>
        private void EnableClockNameVisuals(bool enable)
        {
            if (mClock.IsThermoStatClock(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable))
            {
                lblClockName.Visible = false;
                txbClockName.Visible = false;
                enable = false;
            }
            else
            {
                lblClockName.Visible = true;
                txbClockName.Visible = true;
                lblClockName.Enabled = chbAllowUserChanges.Checked;
                txbClockName.Enabled = chbAllowUserChanges.Checked;
            }
            if (!enable)
                txbClockName.Text = "";
            else
                txbClockName.Text = mClock.Name;
        }

        /// <summary>
        /// Lets the caller lock the function choice after construction, for instance when the form
        /// was opened for a fixed device.
        /// </summary>
        public void DisableFunctionSelection()
        {
            fncSelector1.SetFunctionEnabled(false);
        }

        private void dudDayOfMonth_SelectedItemChanged(object sender, EventArgs e)
        {
            // Year and month are kept, so a day past the month's length, for instance 31 while
            // Date is in a 30-day month, makes the DateTime constructor throw
            // ArgumentOutOfRangeException. Hour and minute come from the stored date.
            mClock.Date = new DateTime(
                mClock.Date.Year,
                mClock.Date.Month,
                (int)dudDayOfMonth.SelectedItem,
                mClock.Date.Hour,
                mClock.Date.Minute,
                0
                );
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes toolTip1, which was created in that container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormClock));
            this.lblClockTable = new System.Windows.Forms.Label();
            this.cmbClockTable = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            this.grbClockSettings = new System.Windows.Forms.GroupBox();
            this.tblBody = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txbClockName = new System.Windows.Forms.TextBox();
            this.lblClockName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.lblReference = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.chbAllowUserChanges = new System.Windows.Forms.CheckBox();
            this.fncSelector1 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.pnlSelection = new System.Windows.Forms.Panel();
            this.pnlMonthly = new System.Windows.Forms.Panel();
            this.tblMonth = new System.Windows.Forms.TableLayoutPanel();
            this.chkDec = new System.Windows.Forms.CheckBox();
            this.chkNov = new System.Windows.Forms.CheckBox();
            this.chkOct = new System.Windows.Forms.CheckBox();
            this.chkSep = new System.Windows.Forms.CheckBox();
            this.chkAugustus = new System.Windows.Forms.CheckBox();
            this.chkJuli = new System.Windows.Forms.CheckBox();
            this.chkJun = new System.Windows.Forms.CheckBox();
            this.chkMei = new System.Windows.Forms.CheckBox();
            this.chkApr = new System.Windows.Forms.CheckBox();
            this.chkMar = new System.Windows.Forms.CheckBox();
            this.chkFeb = new System.Windows.Forms.CheckBox();
            this.chkJan = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlRepeat = new System.Windows.Forms.Panel();
            this.cmbRepeat = new System.Windows.Forms.ComboBox();
            this.numericUpDown1 = new System.Windows.Forms.DomainUpDown();
            this.lblRepeat = new System.Windows.Forms.Label();
            this.pnlDays = new System.Windows.Forms.TableLayoutPanel();
            this.chbMonday = new System.Windows.Forms.CheckBox();
            this.chbSunday = new System.Windows.Forms.CheckBox();
            this.chbTuesday = new System.Windows.Forms.CheckBox();
            this.chbWednesday = new System.Windows.Forms.CheckBox();
            this.chbFriday = new System.Windows.Forms.CheckBox();
            this.chbSaturday = new System.Windows.Forms.CheckBox();
            this.chbThursday = new System.Windows.Forms.CheckBox();
            this.pnlExecuteOn = new System.Windows.Forms.Panel();
            this.lblExecuteOn = new System.Windows.Forms.Label();
            this.okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dudDayOfMonth = new System.Windows.Forms.DomainUpDown();
            this.grbClockSettings.SuspendLayout();
            this.tblBody.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlSelection.SuspendLayout();
            this.pnlMonthly.SuspendLayout();
            this.tblMonth.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlRepeat.SuspendLayout();
            this.pnlDays.SuspendLayout();
            this.pnlExecuteOn.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblClockTable
            // 
            resources.ApplyResources(this.lblClockTable, "lblClockTable");
            this.lblClockTable.Name = "lblClockTable";
            // 
            // cmbClockTable
            // 
            this.cmbClockTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClockTable.FormattingEnabled = true;
            resources.ApplyResources(this.cmbClockTable, "cmbClockTable");
            this.cmbClockTable.Name = "cmbClockTable";
            this.cmbClockTable.SelectedItem = null;
            this.cmbClockTable.SelectedKey = -1;
            this.cmbClockTable.SelectedIndexChanged += new System.EventHandler(this.cmbClockTable_SelectedIndexChanged);
            // 
            // grbClockSettings
            // 
            resources.ApplyResources(this.grbClockSettings, "grbClockSettings");
            this.grbClockSettings.Controls.Add(this.tblBody);
            this.grbClockSettings.Name = "grbClockSettings";
            this.grbClockSettings.TabStop = false;
            // 
            // tblBody
            // 
            resources.ApplyResources(this.tblBody, "tblBody");
            this.tblBody.Controls.Add(this.panel2, 0, 5);
            this.tblBody.Controls.Add(this.panel1, 0, 2);
            this.tblBody.Controls.Add(this.pnlHeader, 0, 0);
            this.tblBody.Controls.Add(this.chbAllowUserChanges, 0, 4);
            this.tblBody.Controls.Add(this.fncSelector1, 0, 1);
            this.tblBody.Controls.Add(this.pnlSelection, 0, 3);
            this.tblBody.Name = "tblBody";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txbClockName);
            this.panel2.Controls.Add(this.lblClockName);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // txbClockName
            // 
            resources.ApplyResources(this.txbClockName, "txbClockName");
            this.txbClockName.Name = "txbClockName";
            // 
            // lblClockName
            // 
            resources.ApplyResources(this.lblClockName, "lblClockName");
            this.lblClockName.Name = "lblClockName";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dudDayOfMonth);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.lblReference);
            this.panel1.Controls.Add(this.dateTimePicker2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // dateTimePicker1
            // 
            resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Leave += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // lblReference
            // 
            resources.ApplyResources(this.lblReference, "lblReference");
            this.lblReference.Name = "lblReference";
            // 
            // dateTimePicker2
            // 
            resources.ApplyResources(this.dateTimePicker2, "dateTimePicker2");
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.ShowUpDown = true;
            this.dateTimePicker2.Leave += new System.EventHandler(this.dateTimePicker2_ValueChanged);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.cmbClockTable);
            this.pnlHeader.Controls.Add(this.lblClockTable);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // chbAllowUserChanges
            // 
            resources.ApplyResources(this.chbAllowUserChanges, "chbAllowUserChanges");
            this.chbAllowUserChanges.Name = "chbAllowUserChanges";
            this.chbAllowUserChanges.UseVisualStyleBackColor = true;
            this.chbAllowUserChanges.CheckedChanged += new System.EventHandler(this.chbAllowUserChanges_CheckedChanged);
            // 
            // fncSelector1
            // 
            resources.ApplyResources(this.fncSelector1, "fncSelector1");
            this.fncSelector1.ColorVisible = false;
            this.fncSelector1.DelayVisible = false;
            this.fncSelector1.FadeEnabled = false;
            this.fncSelector1.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.Normal;
            this.fncSelector1.LayOut = "normal";
            this.fncSelector1.LevelVisible = true;
            this.fncSelector1.Name = "fncSelector1";
            this.fncSelector1.ParentDevice = null;
            // 
            // pnlSelection
            // 
            this.pnlSelection.Controls.Add(this.pnlRepeat);
            this.pnlSelection.Controls.Add(this.pnlDays);
            this.pnlSelection.Controls.Add(this.pnlMonthly);
            resources.ApplyResources(this.pnlSelection, "pnlSelection");
            this.pnlSelection.Name = "pnlSelection";
            // 
            // pnlMonthly
            // 
            this.pnlMonthly.Controls.Add(this.tblMonth);
            resources.ApplyResources(this.pnlMonthly, "pnlMonthly");
            this.pnlMonthly.Name = "pnlMonthly";
            // 
            // tblMonth
            // 
            resources.ApplyResources(this.tblMonth, "tblMonth");
            this.tblMonth.Controls.Add(this.chkDec, 12, 0);
            this.tblMonth.Controls.Add(this.chkNov, 11, 0);
            this.tblMonth.Controls.Add(this.chkOct, 10, 0);
            this.tblMonth.Controls.Add(this.chkSep, 9, 0);
            this.tblMonth.Controls.Add(this.chkAugustus, 8, 0);
            this.tblMonth.Controls.Add(this.chkJuli, 7, 0);
            this.tblMonth.Controls.Add(this.chkJun, 6, 0);
            this.tblMonth.Controls.Add(this.chkMei, 5, 0);
            this.tblMonth.Controls.Add(this.chkApr, 4, 0);
            this.tblMonth.Controls.Add(this.chkMar, 3, 0);
            this.tblMonth.Controls.Add(this.chkFeb, 2, 0);
            this.tblMonth.Controls.Add(this.chkJan, 1, 0);
            this.tblMonth.Controls.Add(this.panel3, 0, 0);
            this.tblMonth.Name = "tblMonth";
            // 
            // chkDec
            // 
            resources.ApplyResources(this.chkDec, "chkDec");
            this.chkDec.Name = "chkDec";
            this.chkDec.UseVisualStyleBackColor = true;
            // 
            // chkNov
            // 
            resources.ApplyResources(this.chkNov, "chkNov");
            this.chkNov.Name = "chkNov";
            this.chkNov.UseVisualStyleBackColor = true;
            // 
            // chkOct
            // 
            resources.ApplyResources(this.chkOct, "chkOct");
            this.chkOct.Name = "chkOct";
            this.chkOct.UseVisualStyleBackColor = true;
            // 
            // chkSep
            // 
            resources.ApplyResources(this.chkSep, "chkSep");
            this.chkSep.Name = "chkSep";
            this.chkSep.UseVisualStyleBackColor = true;
            // 
            // chkAugustus
            // 
            resources.ApplyResources(this.chkAugustus, "chkAugustus");
            this.chkAugustus.Name = "chkAugustus";
            this.chkAugustus.UseVisualStyleBackColor = true;
            // 
            // chkJuli
            // 
            resources.ApplyResources(this.chkJuli, "chkJuli");
            this.chkJuli.Name = "chkJuli";
            this.chkJuli.UseVisualStyleBackColor = true;
            // 
            // chkJun
            // 
            resources.ApplyResources(this.chkJun, "chkJun");
            this.chkJun.Name = "chkJun";
            this.chkJun.UseVisualStyleBackColor = true;
            // 
            // chkMei
            // 
            resources.ApplyResources(this.chkMei, "chkMei");
            this.chkMei.Name = "chkMei";
            this.chkMei.UseVisualStyleBackColor = true;
            // 
            // chkApr
            // 
            resources.ApplyResources(this.chkApr, "chkApr");
            this.chkApr.Name = "chkApr";
            this.chkApr.UseVisualStyleBackColor = true;
            // 
            // chkMar
            // 
            resources.ApplyResources(this.chkMar, "chkMar");
            this.chkMar.Name = "chkMar";
            this.chkMar.UseVisualStyleBackColor = true;
            // 
            // chkFeb
            // 
            resources.ApplyResources(this.chkFeb, "chkFeb");
            this.chkFeb.Name = "chkFeb";
            this.chkFeb.UseVisualStyleBackColor = true;
            // 
            // chkJan
            // 
            resources.ApplyResources(this.chkJan, "chkJan");
            this.chkJan.Name = "chkJan";
            this.chkJan.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnlRepeat
            // 
            this.pnlRepeat.Controls.Add(this.cmbRepeat);
            this.pnlRepeat.Controls.Add(this.numericUpDown1);
            this.pnlRepeat.Controls.Add(this.lblRepeat);
            resources.ApplyResources(this.pnlRepeat, "pnlRepeat");
            this.pnlRepeat.Name = "pnlRepeat";
            // 
            // cmbRepeat
            // 
            this.cmbRepeat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRepeat.FormattingEnabled = true;
            resources.ApplyResources(this.cmbRepeat, "cmbRepeat");
            this.cmbRepeat.Name = "cmbRepeat";
            this.cmbRepeat.SelectedIndexChanged += new System.EventHandler(this.cmbRepeat_SelectedIndexChanged);
            // 
            // numericUpDown1
            // 
            resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.SelectedItemChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // lblRepeat
            // 
            resources.ApplyResources(this.lblRepeat, "lblRepeat");
            this.lblRepeat.Name = "lblRepeat";
            // 
            // pnlDays
            // 
            resources.ApplyResources(this.pnlDays, "pnlDays");
            this.pnlDays.Controls.Add(this.chbMonday, 1, 0);
            this.pnlDays.Controls.Add(this.chbSunday, 7, 0);
            this.pnlDays.Controls.Add(this.chbTuesday, 2, 0);
            this.pnlDays.Controls.Add(this.chbWednesday, 3, 0);
            this.pnlDays.Controls.Add(this.chbFriday, 5, 0);
            this.pnlDays.Controls.Add(this.chbSaturday, 6, 0);
            this.pnlDays.Controls.Add(this.chbThursday, 4, 0);
            this.pnlDays.Controls.Add(this.pnlExecuteOn, 0, 0);
            this.pnlDays.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            this.pnlDays.Name = "pnlDays";
            // 
            // chbMonday
            // 
            resources.ApplyResources(this.chbMonday, "chbMonday");
            this.chbMonday.Name = "chbMonday";
            this.chbMonday.UseVisualStyleBackColor = true;
            // 
            // chbSunday
            // 
            resources.ApplyResources(this.chbSunday, "chbSunday");
            this.chbSunday.Name = "chbSunday";
            this.chbSunday.UseVisualStyleBackColor = true;
            // 
            // chbTuesday
            // 
            resources.ApplyResources(this.chbTuesday, "chbTuesday");
            this.chbTuesday.Name = "chbTuesday";
            this.chbTuesday.UseVisualStyleBackColor = true;
            // 
            // chbWednesday
            // 
            resources.ApplyResources(this.chbWednesday, "chbWednesday");
            this.chbWednesday.Name = "chbWednesday";
            this.chbWednesday.UseVisualStyleBackColor = true;
            // 
            // chbFriday
            // 
            resources.ApplyResources(this.chbFriday, "chbFriday");
            this.chbFriday.Name = "chbFriday";
            this.chbFriday.UseVisualStyleBackColor = true;
            // 
            // chbSaturday
            // 
            resources.ApplyResources(this.chbSaturday, "chbSaturday");
            this.chbSaturday.Name = "chbSaturday";
            this.chbSaturday.UseVisualStyleBackColor = true;
            // 
            // chbThursday
            // 
            resources.ApplyResources(this.chbThursday, "chbThursday");
            this.chbThursday.Name = "chbThursday";
            this.chbThursday.UseVisualStyleBackColor = true;
            // 
            // pnlExecuteOn
            // 
            this.pnlExecuteOn.Controls.Add(this.lblExecuteOn);
            resources.ApplyResources(this.pnlExecuteOn, "pnlExecuteOn");
            this.pnlExecuteOn.Name = "pnlExecuteOn";
            // 
            // lblExecuteOn
            // 
            resources.ApplyResources(this.lblExecuteOn, "lblExecuteOn");
            this.lblExecuteOn.Name = "lblExecuteOn";
            // 
            // okCancelPanel1
            // 
            resources.ApplyResources(this.okCancelPanel1, "okCancelPanel1");
            this.okCancelPanel1.CancelVisible = true;
            this.okCancelPanel1.Name = "okCancelPanel1";
            this.okCancelPanel1.OKButtonText = "OK";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 20000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // dudDayOfMonth
            // 
            resources.ApplyResources(this.dudDayOfMonth, "dudDayOfMonth");
            this.dudDayOfMonth.Name = "dudDayOfMonth";
            this.dudDayOfMonth.SelectedItemChanged += new System.EventHandler(this.dudDayOfMonth_SelectedItemChanged);
            // 
            // FormClock
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbClockSettings);
            this.Controls.Add(this.okCancelPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormClock";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.grbClockSettings.ResumeLayout(false);
            this.grbClockSettings.PerformLayout();
            this.tblBody.ResumeLayout(false);
            this.tblBody.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlSelection.ResumeLayout(false);
            this.pnlMonthly.ResumeLayout(false);
            this.tblMonth.ResumeLayout(false);
            this.tblMonth.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pnlRepeat.ResumeLayout(false);
            this.pnlRepeat.PerformLayout();
            this.pnlDays.ResumeLayout(false);
            this.pnlDays.PerformLayout();
            this.pnlExecuteOn.ResumeLayout(false);
            this.pnlExecuteOn.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
