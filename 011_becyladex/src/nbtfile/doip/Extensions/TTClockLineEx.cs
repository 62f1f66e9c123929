/*
 * Maps the five fixed clock-table addresses to ClockTableTypes and back; each direction throws
 * NotImplementedException for anything else. Validate checks a clock line against two rules. A
 * user-changeable clock that is not a thermostat clock needs a name. A thermostat clock may not
 * push a sensor over its per-day limit of preset clock actions.
 */
using System;

using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip.interfaces;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.exceptions;
namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class TTClockLineEx
    {
        public static ClockTableTypes GetClockTableType(this TTAdres clockTableAddress)
        {
            if (clockTableAddress.Equals(TTAdresses.ContinuesClockTable))
            {
                return ClockTableTypes.Continuous;
            }
            if (clockTableAddress.Equals(TTAdresses.WorkDaysClockTable))
            {
                return ClockTableTypes.Workday;
            }
            if (clockTableAddress.Equals(TTAdresses.WeekendClockTable))
            {
                return ClockTableTypes.Weekend;
            }
            if (clockTableAddress.Equals(TTAdresses.PresenceSimulationClockTable))
            {
                return ClockTableTypes.Presence;
            }
            if (clockTableAddress.Equals(TTAdresses.SpecialClockTable))
            {
                return ClockTableTypes.Special;
            }
            throw new NotImplementedException();
        }


        public static TTAdres GetClockTableAddress(this ClockTableTypes clockTableType)
        {
            if (clockTableType == ClockTableTypes.Continuous)
            {
                return TTAdresses.ContinuesClockTable;
            }
            if (clockTableType == ClockTableTypes.Workday)
            {
                return TTAdresses.WorkDaysClockTable;
            }
            if (clockTableType == ClockTableTypes.Weekend)
            {
                return TTAdresses.WeekendClockTable;
            }
            if (clockTableType == ClockTableTypes.Presence)
            {
                return TTAdresses.PresenceSimulationClockTable;
            }
            if (clockTableType == ClockTableTypes.Special)
            {
                return TTAdresses.SpecialClockTable;
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Throws ArgumentNullException for a blank name and MaximumThermostatActionsReachted when
        /// the day limit is hit; otherwise it returns normally.
        /// </summary>
        public static void Validate(this TTClockLine clock, DoipTable doipTable)
        {
            bool isThermoStatClock = clock.IsThermoStatClock(doipTable);


            // A name made only of whitespace counts as blank after Trim.
            if (!isThermoStatClock && clock.AllowUserChanges && clock.Name.Trim().Length == 0)
            {
                throw new ArgumentNullException("Name", "A clock that can be changed by the user needs to have a name.\nPlease provide a name or disable the option Allow user to change this clock.");
            }
            if (isThermoStatClock)
            {
                // Holds, for each weekday index 0 to 6, the number of other clocks that share this
                // clock's output source address and ClockList, have a sensor preset action, and
                // run on that day while this clock runs on it too.
                int[] clockOnDay = new int[7];
                foreach (var other in doipTable.ClockLines.Values)
                {

                    // Skips the clock with this clock's address, so validating a clock already in
                    // the table does not count it against itself.
                    if (other.Address.Equals(clock.Address))
                    {
                        continue;
                    }

                    if (other.mOutput.GetSourceAdres().Equals(clock.mOutput.GetSourceAdres()) && other.ClockList == clock.ClockList)
                    {
                        // Only sensor preset actions are counted, and the check is on the other
                        // clock's action.
                        if (other.mOutput.IsSensorPresetAction())
                        {

                            for (int i = 0; i < 7; i++)
                            {
                                if (other.GetExecuteOnDay(i) && clock.GetExecuteOnDay(i))
                                {
                                    clockOnDay[i]++;
                                }
                            }
                        }
                    }
                }
                // The same index i selects the day in GetExecuteOnDay and in the list of day
                // names.
                var dayNames = TTScreenSaver.GetDayNames();
                string daysString = "";
                for (int i = 0; i < 7; i++)
                {
                    // Example: if 8 other matching clocks run on day 2 and this clock also runs on
                    // day 2, clockOnDay[2] is 8 and that day's name is listed.
                    if (clockOnDay[i] >= 8)
                    {
                        if (daysString.Length > 0)
                        {
                            daysString += ", ";
                        }
                        daysString += dayNames[i];
                    }
                }
                if (daysString.Length > 0)
                {
                    // The message lists every day at the limit, separated by commas, and the
                    // length of that string is passed as the second argument.
                    throw new MaximumThermostatActionsReachted("No more thermostat clock actions available for this sensor. \nMaximum = 8 clocks per day.\nMaximum reached at: " + daysString, daysString.Length);
                }
            }
        }

        /// <summary>
        /// True only for SET_PRESENCE_SENSOR_THERMOSTAT_ON, SET_THERMOSTAT_COOLING and
        /// THERMOSTAT_EXECUTE_TEMPERATURE.
        /// </summary>
        private static bool IsSensorPresetAction(this TTFncSet fs)
        {
            Actions act = fs.Act;
            if (((act != Actions.SET_PRESENCE_SENSOR_THERMOSTAT_ON) && (act != Actions.SET_THERMOSTAT_COOLING)) && (act != Actions.THERMOSTAT_EXECUTE_TEMPERATURE))
            {
                return false;
            }
            return true;
        }


    }
}
