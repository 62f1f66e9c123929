/*
 * Turns an HVAC code name into a numeric action by case-insensitive keyword search. The mode picks
 * a base value; for heat and cool, the temperature, swing and speed are added as offsets. The name
 * is lowercased once and every helper searches that text, so names like those SerialTypeHVAC
 * builds ('HEAT 22°C, SPEED MED, SWING ON') map directly. A name matching no mode yields the OFF
 * action.
 */
using System;
using System.Text.RegularExpressions;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.irtable.irtable.convertors
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public class HvacActionConvertor : IActionConvertor
    {
        /// <summary>
        /// Heat and cool actions are built from HVAC_HEAT_START and HVAC_COOL_START plus offsets;
        /// the other constants are returned as they stand.
        /// </summary>
        private const short HVAC_OFF = 1000;
        private const short HVAC_DRY = 2000;
        private const short HVAC_VENT_LOW = 3010;
        private const short HVAC_VENT_MED = 3020;
        private const short HVAC_VENT_MAX = 3030;
        private const short HVAC_VENT_AUTO = 3000;
        private const short HVAC_EXTRA_START = 4000;
        private const short HVAC_HEAT_START = 10000;
        private const short HVAC_COOL_START = 20000;

        public short GetActionFromSerialCode(SerialCode code)
        {
            var codeName = code.mName.ToLower();
            var mode = GetModeFromSerialCode(codeName);
            // Modes are checked in the order heat, cool, vent, dry, so a name containing both
            // 'heat' and 'cool' is treated as heat.
            switch (GetModeFromSerialCode(codeName))
            {
                case Actions.TEMPHEAT:
                case Actions.TEMPCOOL:
                    return GetHeatCoolActionFromSerialCode(codeName, mode == Actions.TEMPHEAT);
                case Actions.TEMPVENT:
                    return GetVentilationActionFromSerialCode(codeName);
                case Actions.TEMPDRY:
                    return HVAC_DRY;
                default:
                    return HVAC_OFF;
            }
        }

        private static Actions GetModeFromSerialCode(string codeName) {
            if (codeName.Contains("heat")) return Actions.TEMPHEAT;
            if (codeName.Contains("cool")) return Actions.TEMPCOOL;
            if (codeName.Contains("vent")) return Actions.TEMPVENT;
            if (codeName.Contains("dry")) return Actions.TEMPDRY;
            return Actions.OFF;
        }


        private static short GetHeatCoolActionFromSerialCode(string codeName, bool heat) {
            var temperature = getTemperatureFromCode(codeName);
            var speed = GetSpeedFromSerialCode(codeName);
            var swing = GetSwingFromSerialCode(codeName);
            return heat ? GetHeatCoolAction(HVAC_HEAT_START, temperature, speed, swing) : GetHeatCoolAction(HVAC_COOL_START, temperature, speed, swing);
        }

        /// <summary>
        /// Low, med and max add 100, 200 and 300, while 'speed auto' or no speed adds nothing.
        /// Example: 'heat 22°c, speed med, swing on' gives 10000 + 22 + 500 + 200 = 10722.
        /// </summary>
        private static short GetHeatCoolAction(short baseAction, int temperature, Actions speed, bool swing)  {
            var action = baseAction + temperature;
            if (swing) action = action + 500;
                switch (speed)
                {
                case Actions.TEMPSPLOW:
                    action = action + 100;
                    break;
                case Actions.TEMPSPMED:
                    action = action + 200;
                    break;
                case Actions.TEMPSPHIGH:
                    action = action + 300;
                    break;
            }
            return (short)action;
        }

        /// <summary>
        /// Ventilation ignores temperature and swing; no speed word, or 'auto', gives
        /// HVAC_VENT_AUTO.
        /// </summary>
        private static short GetVentilationActionFromSerialCode(string codeName)
        {
            switch (GetSpeedFromSerialCode(codeName))
            {
                case Actions.TEMPSPLOW:
                    return HVAC_VENT_LOW;
                case Actions.TEMPSPMED:
                    return HVAC_VENT_MED;
                case Actions.TEMPSPHIGH:
                    return HVAC_VENT_MAX;
                default:
                    return HVAC_VENT_AUTO;
            }
        }

        private static int getTemperatureFromCode(string codeName)
        {
            // The first run of digits anywhere in the name is taken, so 'cool 18°c' gives 18. A
            // name with no digits falls back to 21.
            var rx = new Regex(@"\d+");
            var matches = rx.Match(codeName);
            return matches.Success ? Int32.Parse(matches.Value) : 21;
        }

        /// <summary>
        /// Speeds are checked in the order low, med, max. 'speed auto' matches none of them and
        /// returns Actions.AUTO, as does a name without a speed.
        /// </summary>
        private static Actions GetSpeedFromSerialCode(string codeName) {
            if (codeName.Contains("low")) return Actions.TEMPSPLOW;
            if (codeName.Contains("med")) return Actions.TEMPSPMED;
            if (codeName.Contains("max")) return Actions.TEMPSPHIGH;
            return Actions.AUTO;
        }

        private static bool GetSwingFromSerialCode(string codeName) {
            // 'swing off' does not contain 'swing on', so only the ON form adds the swing offset.
            if (codeName.Contains("swing on")) return true;
            return false;
        }
    }
}
