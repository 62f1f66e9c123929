/*
 * Represents one line of a clock table: an output function set that fires at a stored date and may
 * repeat. RepInterval selects the repeat unit and RepCount the step: 0 fires once, 1 repeats by
 * minutes, 2 by hours, 3 follows the day bits, 4 steps by months and 5 by years. OnDay decides
 * whether the line fires on a given day; when that day lies before the stored date, it first pulls
 * the date back with RecalToPast. RecalToPast and RecalToFuture move the date in whole repeat
 * steps so it lands on or after the Monday of a week. Weekday selection lives in the Days bitmask,
 * with bit 0 for Monday through bit 6 for Sunday. The line also renders itself as tree and print
 * text, sorts by date or by time of day, and checks thermostat roles against a DoipTable.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.print;
using be.cyladex.print.print;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.doip
{
    public class TTClockLine : TTDevice, IPrintable, IComparable
    {
        /**
	 * Date jjjj-mm-dd, hh:mm
	 */
        private DateTime mDate;

        public int RequiredPages
        {
            get
            {
                return 1;
            }
        }
        #region ClockLineType type
        /// <summary>
        /// The type is derived, not stored. The two weekday/weekend tables and the 10K setpoint
        /// table mark a current-temperature clock; otherwise RepInterval 4 marks a set-temperature
        /// clock and any other interval a normal clock. Changing ClockList or RepInterval therefore
        /// changes the type.
        /// </summary>
        public ClockLineType ClockLineType
        {
            get
            {
                if ((mLijst == ClockTableTypes.TABLE_ACTIVE_ON_MONDAY_TO_FRIDAY) ||
                    (mLijst == ClockTableTypes.TABLE_ACTIVE_ON_SATURDAY_TO_SUNDAY) ||
                    (mLijst == ClockTableTypes.TABLE_10K_SETPOINT))
                {
                    return ClockLineType.CURRENT_TEMPERATURE_CLOCK;
                }
                else if (RepInterval != 4)
                {
                    return ClockLineType.NORMAL_CLOCK;
                }
                else
                {
                    return ClockLineType.SET_TEMPERATURE_CLOCK;
                }
            }
        }
        #endregion ClockLineType type
        
        #region Datum
        public DateTime Date
        {
            get { return mDate; }
            // Raises a change notification. Direct writes to mDate elsewhere in the class bypass
            // it, including the date RecalToPast stores at its end.
            set { mDate = value; OnPropertyChanged("Date"); }
        }
        #endregion Datum

        #region RepCount
        public int RepCount { get; set; }
        #endregion RepCount

        #region RepInterval
        public int RepInterval { get; set; }
        #endregion RepInterval

        #region AllowUserChanges
        private bool mAllowUserChanges;
        public bool AllowUserChanges
        {
            get { return mAllowUserChanges; }
            set
            {
                if (mAllowUserChanges != value)
                {
                    mAllowUserChanges = value;
                }
            }
        }
        #endregion AllowUserChanges

        #region Name
        /// <summary>
        /// The given text is used only when AllowUserChanges is on and the text is not blank;
        /// otherwise the name falls back to "Clock &lt;Centrale&gt;, &lt;Load&gt;".
        /// AllowUserChanges must therefore be set before Name, as the constructors do.
        /// </summary>
        public override String Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                if (AllowUserChanges && !value.Trim().Equals(""))
                {
                    base.Name = value;
                }
                else
                {
                    base.Name = "Clock " + Centrale + ", " + Load;
                }
            }
        }
        #endregion Name

        #region Days
        /// <summary>
        /// The same bitmask serves day and month selection. Day bits follow GetIndexForDayOfWeek,
        /// with bit 0 for Monday to bit 6 for Sunday; month bits use the month number directly as
        /// the bit index.
        /// </summary>
        private short days = 0;
        public short Days
        {
            get { return days; }
            set { days = value; }
        }
        #endregion Days

        #region ClockList
        private ClockTableTypes mLijst;
        public ClockTableTypes ClockList
        {
            get { return mLijst; }
            // Assigning the same value leaves everything untouched. A different value resets
            // RepInterval to 3 and, for a line that is already a current-temperature clock,
            // RepCount to 1.
            set
            {
                if (value != mLijst)
                {
                    if (ClockLineType == ClockLineType.CURRENT_TEMPERATURE_CLOCK)
                        RepCount = 1;
                    RepInterval = 3;
                    mLijst = value;
                }
            }
        }
        #endregion ClockList

        #region output function set
        /// <summary>
        /// The output set this clock triggers. It is a public field that the full constructor and
        /// Clone replace as a whole.
        /// </summary>
        public TTFncSet mOutput = new TTFncSet();
        #endregion output function set

        #region CTOR
        /// <summary>
        /// Every clock line's address puts 69 in the function position and nr in the load position.
        /// </summary>
        public TTClockLine(String name, byte cen, short nr) : base(name, new TTAdres(cen, 69, nr))
        {    
                    }

        /// <summary>
        /// Name is reassigned through its setter only when user changes are allowed.
        /// </summary>
        public TTClockLine(String name, byte cen, short nr, bool allowUserChanges) : base(name, new TTAdres(cen, 69, nr))
        {
            if (allowUserChanges)
            {
                AllowUserChanges = true; 
                Name = name;
            }
        }

        /// <summary>
        /// Fields are written directly so the ClockList setter cannot reset RepInterval and
        /// RepCount. The base name is the generated one and is replaced only when AllowUserChanges
        /// is true.
        /// </summary>
        public TTClockLine(DateTime dt, TTFncSet fs, int rc, int ri, ClockTableTypes lijst, short days, byte cen, short nr, bool allowUserChanges, String name) : 
            base("Clock " + cen + ", " + nr, new TTAdres(cen, 69, nr))
        {
            mDate = dt;
            mOutput = fs;
            RepCount = rc;
            RepInterval = ri;
            mLijst = lijst;
            Days = days;
            AllowUserChanges = allowUserChanges;
            if (AllowUserChanges)
                Name = name;
        }

        /// <summary>
        /// Starts at the next full hour with the seconds kept: 14:37:20 loses its 37 minutes and
        /// gains an hour, giving 15:00:20.
        /// </summary>
        public TTClockLine(ClockTableTypes lijst, byte cen, short nr) : base("Clock " + cen + ", " + nr, new TTAdres(cen, 69, nr))
        {
            mDate = DateTime.Now;
            mDate = Date.Subtract(new TimeSpan(0, Date.Minute, 0));
            mDate = Date.Add(new TimeSpan(1, 0, 0));
            RepCount = 1;
            RepInterval = 3;
            // Goes through the setter, which again sets RepInterval to 3 when lijst differs from
            // the current list value.
            ClockList = lijst;
        }

        /// <summary>
        /// RepInterval is left at 0 here unless the ClockList setter below runs. It runs only when
        /// lijst differs from the current value, and then sets RepInterval to 3.
        /// </summary>
        public TTClockLine(ClockTableTypes lijst, DateTime dt, byte cen, short nr) : base("Clock " + cen + ", " + nr, new TTAdres(cen, 69, nr))
        {
            mDate = dt;
            RepCount = 1;
            ClockList = lijst;
        }
        #endregion CTOR

        #region compare TTClocks
        /**
     * Compares the date and repeat fields with another clock.
	 */
        public Boolean IsLaterClock(TTClockLine klok)
        {
            // Compares in priority order: repeat interval; for one-shot lines the full date;
            // otherwise repeat count, then time of day, then calendar date. Equal keys count as
            // later, so comparing a clock with itself returns true.
            if (RepInterval > klok.RepInterval)
                return true;
            if (RepInterval < klok.RepInterval)
                return false;

            if (RepInterval == 0)
            {
                if (Date > klok.Date)
                    return true;
                else
                    return false;
            }
                
            if (RepCount > klok.RepCount)
                return true;
            if (RepCount < klok.RepCount)
                return false;
            if (Date.TimeOfDay > klok.Date.TimeOfDay)
                return true;
            if (Date.TimeOfDay < klok.Date.TimeOfDay)
                return false;
            if (Date.Date >= klok.Date.Date)
                return true;

            return false;
        }
        #endregion compare TTClocks

        #region IsMultipleClock
        /// <summary>
        /// A minute step under 1440, or an hour step under 24, makes the line fire more than once a
        /// day, for example every 30 minutes. Larger steps and other intervals do not count.
        /// </summary>
        public Boolean IsMultipleClock()
        {
            if (RepInterval == 1 && RepCount < 24 * 60)
                return true;
            if (RepInterval == 2 && RepCount < 24)
                return true;

            return false;
        }
        #endregion IsMultipleClock

        #region clone
        /// <summary>
        /// Copies the date by ticks and clones the output set. Passing Name together with
        /// AllowUserChanges keeps a user-chosen name; any other name is regenerated.
        /// </summary>
        public override object Clone()
        {
            return new TTClockLine(new DateTime(Date.Ticks), mOutput.Clone(), RepCount, RepInterval, mLijst, Days, Address.CentralUnit, Address.mNr, AllowUserChanges, Name);
        }
        #endregion clone

        #region OnDay
        /**
     * Checks to see if this clock should execute at a certain day.
     *
     * @param	pbDay 	the day to check
     * @return	whether this clock should execute on day or not
     */
        public Boolean OnDay(DateTime pbDay, Boolean werkdag)
        {
            // Side effect: a day before the stored date makes RecalToPast rewrite the stored date,
            // so calling OnDay can change the clock's state.
            if (pbDay.Date < Date.Date)
                RecalToPast(pbDay);

            // From here on the code works on the copy c, so the stepping loops below leave Date
            // alone.
            DateTime c = new DateTime(Date.Ticks);

            // The weekend and weekday tables ignore RepInterval: the werkdag flag gates them and
            // the Days bit for that weekday decides. For example, a Saturday with werkdag false
            // and bit 5 set fires on the weekend table.
            if (mLijst == ClockTableTypes.TABLE_ACTIVE_ON_SATURDAY_TO_SUNDAY)
                return !werkdag && GetExecuteOnDay((int)pbDay.DayOfWeek);
            if (mLijst == ClockTableTypes.TABLE_ACTIVE_ON_MONDAY_TO_FRIDAY)
                return werkdag && GetExecuteOnDay((int)pbDay.DayOfWeek);
            
            switch (RepInterval)
            {
                case 0:
                    if (Date.Date == pbDay.Date)
                        return true;
                    else
                        return false;
                // A zero step is stored back as 1 so the loop advances. c is stepped until its
                // date reaches pbDay. Example with the hour case: every 7 hours from Monday 20:00
                // reaches Tuesday 03:00, which matches a Tuesday.
                case 1:
                    if (RepCount == 0)
                        RepCount = 1;
                    while (c.Date < pbDay.Date)
                        c = c.AddMinutes(RepCount);
                    break;
                case 2:
                    if (RepCount == 0)
                        RepCount = 1;
                    while (c.Date < pbDay.Date)
                        c = c.AddHours(RepCount);
                    break;
                case 3:
                    return GetExecuteOnDay((int)pbDay.DayOfWeek);
                case 4:
                    // AddMonths throws ArgumentOutOfRangeException when the result leaves the
                    // DateTime range. The catch restarts from the clock's date and doubles
                    // repCount, and the loop also stops once repCount passes 27720, so repeated
                    // overflow ends the loop.
                    int repCount;
                    if (RepCount == 0) RepCount = 1;
                    repCount = RepCount;
                    DateTime dtTemp = new DateTime(c.Ticks);
                    while (dtTemp < pbDay.Date && repCount <= 27720)
                    {
                        try
                        {
                            dtTemp = dtTemp.AddMonths(RepCount);
                        } catch (ArgumentOutOfRangeException e) 
                        {
                            dtTemp = new DateTime(c.Ticks);
                            repCount += repCount;
                        }
                    }
                    c = dtTemp;
                    break;
                case 5:
                    DateTime dtTemp1 = new DateTime(c.Ticks);
                    if (RepCount == 0) RepCount = 1;
                    repCount = RepCount;
                    // Year stepping is capped at a counter of 8; a zero count is forced to 1
                    // first, so the date always moves.
                    while (dtTemp1 < pbDay.Date && repCount <= 8)
                    {
                        try
                        {
                            dtTemp1 = dtTemp1.AddYears(RepCount);
                        }
                        catch (ArgumentOutOfRangeException e)
                        {
                            dtTemp1 = new DateTime(c.Ticks);
                            repCount += RepCount;
                        }
                    }
                    c = dtTemp1;
                    break;
            }
            // The stepping loops leave c on the first occurrence on or after pbDay, so equal
            // calendar dates mean the line fires that day.
            if (c.Date == pbDay.Date)
                return (true);
            else return (false);
        }
        #endregion OnDay

        /// <summary>
        /// Adds the given number of days to start until its date is no longer before to
        /// </summary>
        private DateTime RecalToDateWithDays(DateTime start, DateTime to, int days)
        {
            while (start.Date < to.Date)
            {
                start = start.AddDays(days);
            }
            return start;
        }
        /// <summary>
        /// Uses today's date as the reference.
        /// </summary>
        public void RecalToPast()
        {
            DateTime tijd = DateTime.Now.Date;
            RecalToPast(tijd);
        }

        #region RecalToPast
        /// <summary>
        /// Normalises tijd to the Monday of its week. Sunday goes back 6 days; any other day goes
        /// back DayOfWeek minus 1 days, so a Wednesday (3) goes back 2.
        /// </summary>
        internal void RecalToPast(DateTime tijd)
        {
            //subtract days to first day of week
            if (tijd.DayOfWeek == 0)
            {
                tijd = tijd.AddDays(-6);
            }
            else
            {
                tijd = tijd.AddDays(-1 * (int)(tijd.DayOfWeek) + 1);
            }

            // Temperature clocks step back one day at a time until their date is no later than
            // that Monday.
            if (ClockLineType == ClockLineType.CURRENT_TEMPERATURE_CLOCK)
            {
                while (Date.Date > tijd.Date)
                {
                    Date = Date.AddDays(-1);
                }
            }
            else
                switch (RepInterval)
                {
                    case 0:
                        //nothing
                        break;
                    // The minute and hour intervals step back by RepCount until at or before
                    // Monday 00:00. Interval 3 has no case here and is handled only by the forward
                    // step at the end.
                    case 1:
                        while (Date > tijd)
                        {
                            Date = Date.AddMinutes(-1 * RepCount);
                        }
                        break;
                    case 2:
                        while (Date > tijd)
                        {
                            Date = Date.AddHours(-1 * RepCount);
                        }
                        break;
                    case 4:
                        // On a failed AddMonths the date returns to its starting value and the
                        // month step doubles. Stepping ends once the step passes 27720.
                        int repCount = RepCount;
                        DateTime dtTemp = new DateTime(Date.Ticks);
                        while (Date > tijd && repCount <= 27720)
                        {
                            try
                            {
                                Date = Date.AddMonths(-1 * repCount);
                            }
                            catch (ArgumentOutOfRangeException e)
                            {
                                Date = new DateTime(dtTemp.Ticks);
                                repCount += repCount;
                            }
                        }
                        break;
                    case 5:
                        repCount = Math.Max(RepCount, 1);
                        dtTemp = new DateTime(Date.Ticks);
                        while (Date > tijd && repCount <= 8)
                        {
                            try
                            {
                                Date = Date.AddYears(-1 * repCount);
                            }
                            catch (ArgumentOutOfRangeException e)
                            {
                                Date = new DateTime(dtTemp.Ticks);
                                repCount += repCount;
                            }
                        }
                        break;
                }

            // After stepping back, the forward pass lands the date on the first occurrence on or
            // after the week's Monday.
            mDate = RecalToFuture(tijd);
        }
        #endregion RecalToPast

        #region RecalToFuture
        /// <summary>
        /// Normalises to Monday the same way as RecalToPast, then stores the forward-stepped date
        /// through Date, which raises the change notification.
        /// </summary>
        internal void RecalToFuture()
        {
            DateTime tijd = DateTime.Now.Date;
            //go back to start of week
            if (tijd.DayOfWeek == 0)
            {
                tijd = tijd.AddDays(-6);
            }
            else
            {
                tijd = tijd.AddDays(-1 * (int)(tijd.DayOfWeek) + 1);
            }
            Date = RecalToFuture(tijd);
        }

        /// <summary>
        /// Steps a copy forward and returns it without changing Date. Except in the temperature
        /// branch, full date-times are compared. Example: an hourly line at Saturday 22:00, with
        /// tijd the following Monday 00:00, returns Monday 00:00 after 26 steps.
        /// </summary>
        internal DateTime RecalToFuture(DateTime tijd)
        {
            DateTime c = new DateTime(Date.Ticks);
            if (ClockLineType == ClockLineType.CURRENT_TEMPERATURE_CLOCK)
            {
                while (c.Date < tijd.Date)
                    c = c.AddDays(1);
            }
            else
                switch (RepInterval)
                {
                    case 0:
                        //nothing
                        break;
                    case 1:
                        while (c < tijd)
                            c = c.AddMinutes(RepCount);
                        break;
                    case 2:
                        while (c < tijd)
                            c = c.AddHours(RepCount);
                        break;
                    case 3:
                        // A zero RepCount in the minute or hour cases would keep the loop
                        // from advancing; here the step is at least one day.
                        while (c < tijd)
                            c = c.AddDays(Math.Max(RepCount, 1));
                        break;
                    case 4:
                        int repCount = RepCount;
                        DateTime dtTemp = new DateTime(c.Ticks);
                        while (c < tijd && repCount <= 27720)
                        {
                            try
                            {
                                c = c.AddMonths(repCount);
                            }
                            catch (ArgumentOutOfRangeException e)
                            {
                                c = new DateTime(dtTemp.Ticks);
                                repCount += repCount;
                            }
                        }
                        break;
                    case 5:
                        // The year step is at least 1, so the loop always advances.
                        while (c < tijd)
                            c = c.AddYears(Math.Max(RepCount, 1));
                        break;
                }
            return c;
        }
        #endregion RecalToFuture

        #region IPrintable Members

        /// <summary>
        /// Tree text without the "Monthly" or "Yearly" suffix for a single-step month or year line.
        /// </summary>
        public string MakeNodeText(DoipTable tabel)
        {
            return MakeNodeText(tabel, false);
        }

        /// <summary>
        /// Builds the time padded to five characters, the short function name indexed by the output
        /// function code, the target display text, the options and the level. The interval then
        /// prepends the date and appends repeat text; for example, a time of 7:05 is padded to "
        /// 7:05".
        /// </summary>
        public string MakeNodeText(DoipTable tabel, bool showdaily)
        {
            FncSelector fs = new FncSelector();
            fs.setTables(tabel);
            ResourceManager rm = new ResourceManager("be.cyladex.resources.Resources.MainForm", typeof(ProsoftNames).Assembly);
            String nodetext = Date.ToShortTimeString().PadLeft(5, ' ') + " ";
            nodetext = nodetext + new ShortNames().FncShort[mOutput.mFnc] + " ";
            nodetext = nodetext + tabel.GetDisplayString(mOutput);

            fs.setFncSet(mOutput, -1, false, false);
            String optionString = fs.GetOptionString();
            if (!optionString.Trim().Equals(""))
                nodetext = nodetext + optionString + " ";

            nodetext = nodetext + fs.GetLevelString();

            switch (RepInterval)
            {
                case 0:
                    nodetext = Date.ToShortDateString() + " " + nodetext;
                    break;
                case 3:
                    nodetext = nodetext + GetDaysString();
                    nodetext = Date.ToShortDateString() + " " + nodetext;
                    break;
                case 4:  //maand
                    nodetext = Date.ToShortDateString() + " " + nodetext;
                    if (RepCount > 1)
                        nodetext = nodetext + " " + string.Format(rm.GetString("REP_X_MONTHS"), RepCount);
                    else
                        if (showdaily)
                            nodetext = nodetext + ", " + rm.GetString("Monthly");
                    break;
                case 5:  //jaar
                    nodetext = Date.ToShortDateString() + " " + nodetext;
                    if (RepCount > 1)
                        nodetext = nodetext + " " + string.Format(rm.GetString("REP_X_YEARS"), RepCount);
                    else
                        if (showdaily)
                            nodetext = nodetext + ", " + rm.GetString("Yearly");
                    break;
                case 1:
                    nodetext = Date.ToShortDateString() + " " + nodetext;
                    if (RepCount > 1)
                        nodetext = nodetext + " " + string.Format(rm.GetString("REP_X_MINS"), RepCount);
                    break;
                case 2:
                    nodetext = Date.ToShortDateString() + " " + nodetext;
                    if (RepCount > 1)
                        nodetext = nodetext + " " + string.Format(rm.GetString("REP_X_HOURS"), RepCount);
                    break;
            }
            return nodetext;
        }

        /// <summary>
        /// Loops i over 0 to 6 as DayOfWeek numbers. GetExecuteOnDay maps each i through
        /// GetIndexForDayOfWeek, so i = 0 reads the Sunday bit 6 and pairs it with day name 0. The
        /// joined names are wrapped in parentheses; the result is empty when no bit is set.
        /// </summary>
        private string GetDaysString()
        {
            String[] dayOfWeeks = TTScreenSaver.GetDayNames();

            String dagen = "";
            for (int i = 0; i < 7; i++)
            {
                if (GetExecuteOnDay(i))
                {
                    if (dagen.Length > 0)
                    {
                        dagen += ", ";
                    }
                    dagen += dayOfWeeks[i];
                }
            }
            if (dagen.Length > 0)
            {
                dagen = "(" + dagen + ")";
            }
            return dagen;
        }

        public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {
            new ResourceManager("be.cyladex.resources.Resources.ClockForm", typeof(ProsoftNames).Assembly);
            // Bit 8 of key adds a header before the line text, showing the name of the device at
            // this line's clock table address.
            if (((key >> 8) & 0x01) != 0)
            {
                element.AddBlankLine();
                TTDevice table = tabel.GetDevice<TTDevice>(mLijst.GetClockTableAddress(), false);
                element.AddText(table.Name, 4, 1);
                element.AddBlankLine(6);
            }
            element.AddText(MakeNodeText(tabel, true), 3, 10);
        }
        #endregion

        /// <summary>
        /// Only current-temperature clocks keep the given mask; any other type clears Days.
        /// </summary>
        public void SetDays(Int16 days)
        {
            if (ClockLineType == ClockLineType.CURRENT_TEMPERATURE_CLOCK)
            {
                Days = days;
            }
            else
            {
                Days = 0;
            }
        }
        /// <summary>
        /// list is keyed by DayOfWeek number and must contain keys 0 to 6. Each day whose address
        /// resolves to this line's ClockList sets its bit; the others stay clear because Days
        /// starts from 0.
        /// </summary>
        public void SetDays(SortedList<int, TTAdres> list)
        {
            Days = 0;
            SetDay(list[1], GetIndexForDayOfWeek(1));
            SetDay(list[2], GetIndexForDayOfWeek(2));
            SetDay(list[3], GetIndexForDayOfWeek(3));
            SetDay(list[4], GetIndexForDayOfWeek(4));
            SetDay(list[5], GetIndexForDayOfWeek(5));
            SetDay(list[6], GetIndexForDayOfWeek(6));
            SetDay(list[0], GetIndexForDayOfWeek(0));
        }

        private void SetDay(TTAdres lijst, int index)
        {
            if (lijst.GetClockTableType() == ClockList)
                Days = (short)(Days | (1 << index));
        }

        /// <summary>
        /// Unlike SetDays, this only clears bits, for days whose table differs, and never sets
        /// them.
        /// </summary>
        public void CheckDays(SortedList<int, TTAdres> list)
        {
            CheckDay(list[1], GetIndexForDayOfWeek(1));
            CheckDay(list[2], GetIndexForDayOfWeek(2));
            CheckDay(list[3], GetIndexForDayOfWeek(3));
            CheckDay(list[4], GetIndexForDayOfWeek(4));
            CheckDay(list[5], GetIndexForDayOfWeek(5));
            CheckDay(list[6], GetIndexForDayOfWeek(6));
            CheckDay(list[0], GetIndexForDayOfWeek(0));
        }

        private void CheckDay(TTAdres lijst, int index)
        {
            if (lijst.GetClockTableType() != ClockList)
                Days = (byte)(Days & (Byte)((1 << index) ^ 0xFF));
        }

        public Int16 GetDays()
        {
            return Days;
        }

        /// <summary>
        /// dayofweek is a DayOfWeek number, not a bit index: Sunday (0) tests bit 6 and Monday (1)
        /// tests bit 0.
        /// </summary>
        public Boolean GetExecuteOnDay(int dayofweek)
        {
            return ((Days & (1 << GetIndexForDayOfWeek(dayofweek))) != 0);
        }

        /// <summary>
        /// month is used directly as the bit index, so month bits share Days with the day bits.
        /// </summary>
        public Boolean GetExecuteOnMonth(int month)
        {
            return ((Days & (1 << month)) != 0);
        }

        public void SetExecuteOnDay(int dayofweek, Boolean execute)
        {
            if (execute)
                Days = (short)(Days | (1 << GetIndexForDayOfWeek(dayofweek)));
            else
                Days = (short)(Days & ((1 << GetIndexForDayOfWeek(dayofweek)) ^ 0xFF));
        }

        public void SetExecuteOnMonth(int month, Boolean execute)
        {
            if (execute)
                Days = (short)(Days | (1 << month));
            else
                Days = (short)(Days & ~(1 << month));
        }

        #region convert dayofweek with cyladex day schema

        /// <summary>
        /// Maps DayOfWeek numbering, where Sunday is 0, to a Monday-first index. Values outside 0
        /// to 6 fall back to 0, which is Monday's index.
        /// </summary>
        public static int GetIndexForDayOfWeek(int dayofweek)
        {
            switch (dayofweek)
            {
                case (int)DayOfWeek.Monday:
                    return 0;
                case (int)DayOfWeek.Tuesday:
                    return 1;
                case (int)DayOfWeek.Wednesday:
                    return 2;
                case (int)DayOfWeek.Thursday:
                    return 3;
                case (int)DayOfWeek.Friday:
                    return 4;
                case (int)DayOfWeek.Saturday:
                    return 5;
                case (int)DayOfWeek.Sunday:
                    return 6;
                default:
                    return 0;
            }
        }
        #endregion convert dayofweek with cyladex day schema

        /// <summary>
        /// True when the output reads from adr and its action sends the current, or the current and
        /// set, heating temperature.
        /// </summary>
        public Boolean IsThermoStatForSensor(TTAdres adr)
        {
            return mOutput.GetSourceAdres().Equals(adr) && IsThermoStatActionClock();
        }

        /// <summary>
        /// Normal clocks are excluded outright. All others need an output that reads a temperature
        /// sensor and an action that sends a heating temperature.
        /// </summary>
        public Boolean IsThermoStatClock(DoipTable tabel)
        {
            if (ClockLineType == ClockLineType.NORMAL_CLOCK) { return false; }
            return IsTempSensorClock(tabel) && IsThermoStatActionClock();
        }

        private Boolean IsThermoStatActionClock()
        {
            if (mOutput != null)
            {
                Actions a = mOutput.Act;
                if (a == Actions.SEND_CURRENT_HEATING_TEMP_SELECTED_ON_CHANNEL
                    || a == Actions.SEND_CUR_AND_SET_HEATING_TMP_SELECTED_ON_CHANNEL)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Snaps back to the previous quarter hour, or a full quarter when already on one: 10:07
        /// becomes 10:00 and 10:00 becomes 9:45. 00:00 stays as it is.
        /// </summary>
        public void StepDown()
        {
            if (Date.Hour == 0 && Date.Minute == 0)
                return;
            int step = 15;
            if (Date.Minute % 15 != 0)
                step = Date.Minute % 15;
            Date = Date.AddMinutes(-1 * step);
        }

        /// <summary>
        /// Snaps forward to the next quarter hour, but from 23:45 on it stops at 23:59 so the date
        /// does not change. For example, 10:07 becomes 10:15, 23:50 becomes 23:59, and 23:59 stays.
        /// </summary>
        public void StepUp()
        {
            int step = 15;
            if (Date.Hour == 23 && Date.Minute >= 45)
            {
                if (Date.Minute == 59)
                    return;
                else
                {
                    step = 59 - Date.Minute;
                }
            }
            else if (Date.Minute % step != 0)
            {
                step = step - (Date.Minute % step);
            }
            Date = Date.AddMinutes(step);
        }

        public static IComparer<TTClockLine> sortClockOnTimeOfDay()
        {
            return new ClockSorterOnTimeOfDay();
        }

        #region IComparable Members

        /// <summary>
        /// Lines of the same runtime type compare by full date; any other object compares as equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj.GetType() == this.GetType())
            {
                TTClockLine c1 = (TTClockLine)obj;
                return Date.CompareTo(c1.Date);
            }
            else

                return 0;
        }

        #endregion

        /// <summary>
        /// Orders only by minutes since midnight, so date and seconds are ignored; 08:30, for
        /// example, counts as 510.
        /// </summary>
        private class ClockSorterOnTimeOfDay : IComparer<TTClockLine>
        {
            int IComparer<TTClockLine>.Compare(TTClockLine c1, TTClockLine c2)
            {
                //sort on time of day
                return ((c1.Date.Hour * 60 + c1.Date.Minute).CompareTo((c2.Date.Hour * 60 + c2.Date.Minute)));
            }
        }

        /// <summary>
        /// Two regimes overlap whenever either side is the current-temperature regime or the manual
        /// setpoint. All other pairs never overlap.
        /// </summary>
        public Boolean RegimeOverLapsWithRegime(ClockTableTypes regime)
        {
            if ((ClockList == ClockTableTypes.TABLE_CURRENT_TEMPERATURE_REGIME) || 
                (regime == ClockTableTypes.TABLE_CURRENT_TEMPERATURE_REGIME))
                return true;
            if ((ClockList == ClockTableTypes.TABLE_MANUAL_SETPOINT) || 
                (regime == ClockTableTypes.TABLE_MANUAL_SETPOINT))
                return true;
            return false;
        }

        /// <summary>
        /// Any shared bit counts as overlap, whether it is a day bit or a month bit.
        /// </summary>
        public Boolean ExcuteDaysOverlapWithClock(TTClockLine clock)
        {
            return (Days & clock.Days) != 0;
        }

        /// <summary>
        /// Only a CS_READ_FUNCTION output whose source resolves to a TTSensor in the table
        /// qualifies. When no such sensor is found, the result is false.
        /// </summary>
        public Boolean IsTempSensorClock(DoipTable tabel)
        {
            if (mOutput != null && mOutput.mFnc == (byte)Functions.CS_READ_FUNCTION)
            {
                TTSensor sensor = tabel.GetDevice<TTSensor>(mOutput.GetSourceAdres(), false);
                if (sensor != null)
                    return sensor.IsTemperatureSensor();
            }
            return false;
        }

        /// <summary>
        /// Swaps the mask only when it equals daysOld exactly, and reports whether it did.
        /// </summary>
        public Boolean CheckReplaceDays(byte daysOld, byte daysNew)
        {
            if (daysOld == Days)
            {
                Days = daysNew;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Minute and hour lines count as daily at any step; day lines count only with a step of 1.
        /// </summary>
        public Boolean IsDailyClock()
        {
            switch (RepInterval)
            {
                case 1: //minutes
                case 2: //hours
                    return true;
                case 3: //days
                    if (RepCount == 1)
                        return true;
                    break;
            }
            return false;
        }
        #region INbtObject mebers

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            return new List<TTFncSet>
            {
                mOutput
            };
        }

        /// <summary>
        /// Packs the function code above bit 16 and ORs in the number: function code 69 and number
        /// 3 give 4521987.
        /// </summary>
        public override int GetHashCode()
        {
            return (Address.mFnc << 16) | Address.mNr;
        }

        #endregion
    }
}
