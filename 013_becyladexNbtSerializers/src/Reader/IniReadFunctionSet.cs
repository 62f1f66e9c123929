/*
 * Turns one record, already split into an array of text fields, into a TTFncSet of one of two
 * kinds: a condition, built by GetConditionFunctionSet, or an action, built by
 * GetActionFunctionSet. Both read the same leading layout (index 1 type text, 2 function code, 3
 * central byte, 4 load short, 5 condition or action code) and never read index 0. The action path
 * picks a builder by function code; most builders only set the common fields, while a few read
 * extra fields from index 7 on. Floats are parsed with one shared static formatter, and parse or
 * index errors are not caught, so they surface as exceptions to the caller.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip.Extensions;
using System;
using System.Globalization;
using System.Linq;

namespace be.cyladex.NbtSerializers.Reader
{
    /// <summary>
    /// Holds no instance state; every method works only on the array passed in and on the static
    /// floatFormatter, so one instance can be reused for any number of records.
    /// </summary>
    public class IniReadFunctionSet
    {
        /// <summary>
        /// Needs at least 9 fields: index 5 is the condition, 6 the operator, 7 a one-letter value
        /// type and 8 onward the values, whose count depends on the condition. The object starts
        /// with action NONE and level and option 0; each branch then fills in the values for its
        /// condition and returns.
        /// </summary>
        public TTFncSet GetConditionFunctionSet(string[] lines)
        {
            string nbtType = lines[1];
            // byte.Parse throws FormatException on non-numeric text and OverflowException outside
            // 0..255, so a bad field stops the whole record.
            byte fnc = byte.Parse(lines[2]);
            byte cen = byte.Parse(lines[3]);
            short load = short.Parse(lines[4]);
            byte condition = byte.Parse(lines[5]);
            byte operatorType = byte.Parse(lines[6]);
            // Only "f", "s" and "b" are acted on below; any other letter leaves the value unset
            // without an error.
            string valueType = lines[7];

            // Code 17 is stored as 20 and every other code passes through unchanged, e.g. "17"
            // gives 20 and "2" gives 2. The action path does the same, since its sensor builder
            // always uses 20.
            byte fnc1 = fnc;
            if (fnc1 == 17)
                fnc1 = 20;

            // The constructor takes load before cen, which is the reverse of the field order in
            // the record, so the two must not be swapped when this call is edited.
            TTFncSet functionSet = new TTFncSet(fnc1, load, cen, Actions.NONE, 0, 0)
            {
                NbtType = nbtType,
                Condition = (ConditionPropertie)condition,
                ConditionOperator = (ConditionalOperator)operatorType
            };

            // Temperature conditions, and power conditions whose function code is not 80, take the
            // value at index 8 and a sensor type at index 9, so they need 10 fields. A power
            // condition with code 80 skips this branch and reaches the POWER branch further down.
            if (functionSet.Condition == ConditionPropertie.TEMPERATURE || functionSet.Condition == ConditionPropertie.TEMPERATURE
                || (functionSet.Condition == ConditionPropertie.POWER && functionSet.mFnc != 80))
            {
                // Index 9 is read before index 8, so a record with only 9 fields fails here before
                // its value is parsed.
                functionSet.SensorType = byte.Parse(lines[9]);
                string value = lines[8];
                // The value is parsed according to the letter at index 7, e.g. "f" with "21.5"
                // gives 21.5f whatever the thread culture, "s" goes through SetShort and "b"
                // becomes Lvl.
                if (valueType == "f")
                    functionSet.SetFloatValue(float.Parse(value, floatFormatter));
                else if (valueType == "s")
                    functionSet.SetShort(short.Parse(value));
                else if (valueType == "b")
                    functionSet.Lvl = byte.Parse(value);
                return functionSet;
            }

            else if (functionSet.Condition == ConditionPropertie.RGB_COLOR)
            {
                // RGB takes three bytes at indices 8..10 in the order SetRgbColor receives them,
                // so the record needs 11 fields and each part must be in 0..255.
                string value1 = lines[8];
                string value2 = lines[9];
                string value3 = lines[10];
                functionSet.SetRgbColor(byte.Parse(value1), byte.Parse(value2), byte.Parse(value3));
                return functionSet;
            }
            else if (functionSet.Condition == ConditionPropertie.TARGET)
            {
                // A target address is three fields, byte, byte and short, passed in TTAdres
                // constructor order; for example "1", "2", "300" gives TTAdres(1, 2, 300).
                functionSet.SetTargetAddres(new TTAdres(byte.Parse(lines[8]), byte.Parse(lines[9]), short.Parse(lines[10])));
                return functionSet;
            }
            else if (functionSet.Condition == ConditionPropertie.GetTempColor)
            {
                // Takes a single short at index 8; the value type letter is not consulted here.
                string value1 = lines[8];

                functionSet.SetTemperatureColor(short.Parse(value1));
                return functionSet;
            }

            else if (functionSet.Condition == ConditionPropertie.POWER)
            {
                // Reached only for function code 80, because other power conditions were caught
                // above. Unlike that branch it has no "f" case and reads no sensor type, so 9
                // fields are enough.
                string value = lines[8];

                if (valueType == "s")
                    functionSet.SetPowerValue(short.Parse(value));
                else if (valueType == "b")
                    functionSet.Lvl = byte.Parse(value);
                return functionSet;
            }
            else
            {
                // Every other condition reads index 8 as a plain byte level and ignores the value
                // type letter.
                string level = lines[8];
                functionSet.Lvl = byte.Parse(level);
                return functionSet;
            }
        }

        /// <summary>
        /// Shared by all instances and public, so any change to it affects every float parsed
        /// afterwards in both the condition and action paths.
        /// </summary>
        public static NumberFormatInfo floatFormatter;

        /// <summary>
        /// Runs once before the class is first used, so the formatter is ready before any parse
        /// call.
        /// </summary>
        static IniReadFunctionSet()
        {
            // A new NumberFormatInfo does not follow the current thread culture, so float parsing
            // behaves the same on every machine.
            floatFormatter = new NumberFormatInfo();
            floatFormatter.NumberDecimalSeparator = ".";

        }

        /// <summary>
        /// Needs at least 6 fields; index 6, the level, is optional. The function code picks a
        /// builder, and several codes share one: 2 and 13, 17 and 20, 41 and 217, 42 and 220, 6 and
        /// 40. Codes with no branch throw NotImplementedException, so an unknown record never
        /// yields a partly filled object.
        /// </summary>
        public TTFncSet GetActionFunctionSet(string[] lines)
        {
            string nbtType = lines[1];
            byte fnc = byte.Parse(lines[2]);
            byte cen = byte.Parse(lines[3]);
            short load = short.Parse(lines[4]);
            byte act = byte.Parse(lines[5]);

            // 0xFE (254) is the level used when the record ends before index 6.
            byte level = 0xFE;

            // For example, a 6-field record keeps level 254, while a 7-field record with "100" at
            // index 6 gives level 100.
            if (lines.Length >= 7)
            {
                level = byte.Parse(lines[6]);
            }


            // The codes in this chain are all different and each match returns at once, so the
            // order of the tests does not change the result.
            if (fnc == 1)
                return GetActionRelayFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 73)
                return GetActionSharedOutputFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 7)
                return GetActionFanExhaustFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 19)
                return GetActionFanCeilingFunctionSet(nbtType, fnc, cen, load, act, level);
            // Constant lighting, display, GUI table, sensor, RGB, email, regime, audio, code
            // 80..82, audio source and access control builders also receive the full array,
            // because they may read fields past index 6.
            if (fnc == 25)
                return GetActionConstantLightingControlFunctionSet(nbtType, fnc, cen, load, act, level, lines);
            if (fnc == 15)
                return GetActionFlagFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 118)
                return GetActionStepFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 2)
                return GetActionDimmerFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 13)
                return GetActionDimmerFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 30)
                return GetActionDisplayFunctionSet(nbtType, fnc, cen, load, act, level, lines);
            if (fnc == 55)
                return GetActionGuiTableFunctionSet(nbtType, fnc, cen, load, act, level, lines);
            if (fnc == 29)
                return GetActionPresetMenuFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 72)
                return GetActionAlarmMenuFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 20)
                return GetActionSensorFunctionSet(nbtType, fnc, cen, load, act, level, lines);
            if (fnc == 17)
                return GetActionSensorFunctionSet(nbtType, fnc, cen, load, act, level, lines);
            if (fnc == 220)
                return GetActionTuanbleWhiteFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 42)
                return GetActionTuanbleWhiteFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 217)
                return GetActionRgbFunctionSet(nbtType, fnc, cen, load, act, level, lines);
            if (fnc == 41)
                return GetActionRgbFunctionSet(nbtType, fnc, cen, load, act, level, lines);
            if (fnc == 12)
                return GetActionMotionFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 8)
                return GetActionLocalMoodFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 10)
                return GetActionGeneralMoodFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 9)
                return GetActionTimedMoodFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 11)
                return GetActionTransparentFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 5)
                return GetActionTimedFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 54)
                return GetActionMessageFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 59)
                return GetActionAlarmFunctionSet(nbtType, fnc, cen, load, act, level);
            else if (fnc == 62)
            {
                // The email option is read here from index 7 and passed to the seven-argument
                // overload, so email records need at least 8 fields.
                byte option = byte.Parse(lines[7]);
                return GetActionEmailFunctionSet(nbtType, fnc, cen, load, act, level, option);
            }
            else if (fnc == 53)
                return GetActionServiceFunctionSet(nbtType, fnc, cen, load, act, level);
            else if (fnc == 3)
                return GetActionProcessFunctionSet(nbtType, fnc, cen, load, act, level);
            else if (fnc == 4)
                return GetActionIfThenElseFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 75)
                return GetActionClockTableFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 69)
                return GetActionClockLineFunctionSet(nbtType, fnc, cen, load, act, level);
            // Regime records may carry any number of three-field address groups after index 6.
            if (fnc == 14)
                return GetActionRegimeFunctionSet(nbtType, fnc, cen, load, act, level, lines);
            if (fnc == 32)
                return GetActionRegimeGroupFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 51)
                return GetActionBeepFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 6)
                return GetActionMotorFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 40)
                return GetActionMotorFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 31)
                return GetActionAudioFunctionSet(nbtType, fnc, cen, load, act, level, lines);
            // Codes 80, 81 and 82 read a short from index 7, but only for one particular action
            // each.
            if (fnc == 80)
                return GetCPConnectorFunctionSet(nbtType, fnc, cen, load, act, level, lines);
            if (fnc == 81)
                return GetSolarPanelFunctionSet(nbtType, fnc, cen, load, act, level, lines);
            if (fnc == 82)
                return GetSmartBatteryFunctionSet(nbtType, fnc, cen, load, act, level, lines);
            if (fnc == 119)
                return GetAudioSourceFunctionSet(nbtType, fnc, cen, load, act, level, lines);
            if (fnc == 63)
                return GetActionChartFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 58)
                return GetActionAccessControlFunctionSet(nbtType, fnc, cen, load, act, level, lines);
            if (fnc == 33)
                return GetActionVentilationFunctionSet(nbtType, fnc, cen, load, act, level);
            if (fnc == 18)
                return GetActionVentilationEngineFunctionSet(nbtType, fnc, cen, load, act, level);


            else
                throw new NotImplementedException("Parsing of function set for function " + fnc + " is not yet implemented");
        }

        /// <summary>
        /// Like most builders here, this one only sets the common fields, with option 0, and reads
        /// nothing past index 6.
        /// </summary>
        private TTFncSet GetActionSharedOutputFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }
        private TTFncSet GetActionFanExhaustFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }
        private TTFncSet GetActionFanCeilingFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }

        /// <summary>
        /// Only the STORE_NORMAL_LEVEL action carries an extra value; other actions return with
        /// just the common fields.
        /// </summary>
        private TTFncSet GetActionConstantLightingControlFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level, string[] lines)

        {
            TTFncSet functionSet;

            functionSet = new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };




            // The test uses Act as stored on the new object, which is the byte already converted
            // by ToActions.
            if (functionSet.Act == Actions.STORE_NORMAL_LEVEL)
            {
                string value1 = lines[7];
                // The float at index 7 is read with the dot-decimal formatter, e.g. "12.5" gives
                // 12.5f, and the record then needs 8 fields.
                functionSet.SetFloatValue(float.Parse(value1, floatFormatter));
                return functionSet;
            }
            else
            {
                return functionSet;
            }

        }

        private TTFncSet GetActionRelayFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }

        private TTFncSet GetActionMessageFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }

        private TTFncSet GetActionAlarmFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }
        /// <summary>
        /// Unlike the other builders, the option byte read by the caller goes into the
        /// constructor's last argument instead of 0.
        /// </summary>
        private TTFncSet GetActionEmailFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level, byte option)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, option)
            {
                NbtType = type
            };
        }
        private TTFncSet GetActionEmailFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }
        private TTFncSet GetActionServiceFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }
        private TTFncSet GetActionLocalMoodFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }
        private TTFncSet GetActionGeneralMoodFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }
        private TTFncSet GetActionTimedMoodFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }
        /// <summary>
        /// Ventilation uses only the common fields, whatever its action code.
        /// </summary>
        private TTFncSet GetActionVentilationFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }
        private TTFncSet GetActionVentilationEngineFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            TTFncSet functionSet;

            functionSet = new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };

            // For MIXED_MODE, OppositLvl gets a one-byte array, which holds 0 because new arrays
            // are zero-filled.
            if (functionSet.Act == Actions.MIXED_MODE)
            {
                functionSet.OppositLvl = new byte[1];
            }
            return functionSet;
        }

        private TTFncSet GetActionFlagFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }

        private TTFncSet GetActionStepFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }

        private TTFncSet GetActionDimmerFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }


        /// <summary>
        /// For MISCELLANEOUSS the short at index 7 becomes the power value; other actions return
        /// with only the common fields.
        /// </summary>
        private TTFncSet GetCPConnectorFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level, string[] lines)
        {

            TTFncSet functionSet;

            functionSet = new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
            if (functionSet.Act == Actions.MISCELLANEOUSS)
            {
                functionSet.SetPowerValue(short.Parse(lines[7]));

                // Lvl is set to the parsed level again after SetPowerValue has run.
                functionSet.Lvl = level;

                return functionSet;
            }
            else
            {
                return functionSet;
            }

        }
        /// <summary>
        /// Same layout as the code 80 builder: a short at index 7 for MISCELLANEOUSS, then Lvl set
        /// again to level.
        /// </summary>
        private TTFncSet GetSolarPanelFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level, string[] lines)
        {

            TTFncSet functionSet;

            functionSet = new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };

            if (functionSet.Act == Actions.MISCELLANEOUSS)
            {
                functionSet.SetPowerValue(short.Parse(lines[7]));

                functionSet.Lvl = level;

                return functionSet;
            }
            else
            {
                return functionSet;
            }
        }
        /// <summary>
        /// Reads the short at index 7 only for MISCELLANEOUSS2, not MISCELLANEOUSS, and sets Lvl
        /// again afterwards.
        /// </summary>
        private TTFncSet GetSmartBatteryFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level, string[] lines)
        {

            TTFncSet functionSet;

            functionSet = new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };

            if (functionSet.Act == Actions.MISCELLANEOUSS2)
            {
                functionSet.SetPowerValue(short.Parse(lines[7]));

                functionSet.Lvl = level;

                return functionSet;
            }
            else
            {
                return functionSet;
            }
        }
        /// <summary>
        /// Receives the array but reads nothing past the common fields.
        /// </summary>
        private TTFncSet GetAudioSourceFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level, string[] lines)
        {
            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }
        private TTFncSet GetActionChartFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }
        private TTFncSet GetActionAccessControlFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level, string[] lines)
        {


            // The option byte comes from index 7 and two data bytes from 8 and 9, so the record
            // needs 10 fields; there is no length check, so a shorter record throws
            // IndexOutOfRangeException.
            TTFncSet functionSet = new TTFncSet(fnc, load, cen, act.ToActions(), level, byte.Parse(lines[7]))
            {
                NbtType = type
            };
            // Data holds exactly two bytes, in field order: index 8 first, then index 9.
            functionSet.Data = new byte[] { byte.Parse(lines[8]), byte.Parse(lines[9]) };
            return functionSet;
        }

        private TTFncSet GetActionAudioFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level, string[] lines)
        {


            // These five action codes, named in the inline comments, may carry a target address
            // and use option 0. Every other audio action reads an option byte from index 7
            // instead.
            if (act == 46 /*RESUME_INDEX*/ || act == 64 /*SKIP_PLUS */|| act == 63 /*SKIP_MIN*/ || act == 56 /*STOP_INDEX*/ || act == 12 /*PAUSE_RESUME*/)
            {
                TTFncSet functionSet;

                functionSet = new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
                {
                    NbtType = type
                };

                // The address uses indices 6..8, so index 6 is read both as the level by the
                // caller and as the address type here. For example, fields 6..8 of "5", "1", "20"
                // give level 5 and target TTAdres(5, 1, 20).
                if (lines.Length >= 9)
                {

                    byte targetAdresType = byte.Parse(lines[6]);
                    byte targetAdresCentral = byte.Parse(lines[7]);
                    short targetAdresUnit = short.Parse(lines[8]);
                    functionSet.SetTargetAddres(new TTAdres(targetAdresType, targetAdresCentral, targetAdresUnit));
                }
                return functionSet;
            }
            else
            {

                // Audio actions outside the list above need at least 8 fields, or this index
                // throws.
                TTFncSet functionSet = new TTFncSet(fnc, load, cen, act.ToActions(), level, byte.Parse(lines[7]))
                {
                    NbtType = type
                };
                return functionSet;
            }
        }

        private TTFncSet GetActionMotorFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }


        /// <summary>
        /// External unit actions take a target address, table-from-table actions may change the
        /// level, and all other actions use the common fields as they are.
        /// </summary>
        private TTFncSet GetActionDisplayFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level, string[] lines)

        {
            TTFncSet functionSet;

            Actions actions = act.ToActions();

            // The address type is the level field at index 6, and the central and unit come from
            // indices 7 and 8, so these records need 9 fields.
            if (actions == Actions.GUI_SHOW_TABLE_ON_EXTERNAL_UNIT || actions == Actions.GUI_SHOW_TABLE_ON_EXTERNAL_UNIT2)
            {
                byte targetAdresType = level;
                byte targetAdresCentral = byte.Parse(lines[7]);
                short targetAdresUnit = short.Parse(lines[8]);

                TTAdres targetAdres = new TTAdres(targetAdresType, targetAdresCentral, targetAdresUnit);

                functionSet = new TTFncSet(fnc, load, cen, actions, level, 0)
                {
                    NbtType = type
                };

                functionSet.SetTargetAddres(targetAdres);

                return functionSet;
            }
            else if ((int)actions == 227/*GUI_SHOW_TABLE_FROM_TABLE*/ && level == 113/*GUI_TABLE_FROM_TABLE*/)
            {
                return new TTFncSet(fnc, load, cen, actions, 111, 0)
                {
                    NbtType = type
                };
            }
            else
            {
                return new TTFncSet(fnc, load, cen, actions, level, 0)
                {
                    NbtType = type
                };
            }

        }

        /// <summary>
        /// Receives the array but builds the object from the common fields alone.
        /// </summary>
        private TTFncSet GetActionGuiTableFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level, string[] lines)
        {

            Actions actions = act.ToActions();
            return new TTFncSet(fnc, load, cen, actions, level, 0)
            {
                NbtType = type
            };

        }
        private TTFncSet GetActionTransparentFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }

        private TTFncSet GetActionTimedFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }
        private TTFncSet GetActionProcessFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }
        private TTFncSet GetActionIfThenElseFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }
        private TTFncSet GetActionClockLineFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }
        private TTFncSet GetActionClockTableFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }
        private TTFncSet GetActionRegimeGroupFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }
        private TTFncSet GetActionBeepFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }
        /// <summary>
        /// Each group of three fields after index 6 (type, central, unit) becomes one address,
        /// added to the list in record order.
        /// </summary>
        private TTFncSet GetActionRegimeFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level, string[] lines)
        {
            var functionSet = new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };

            // A record of 7 fields or fewer has no address groups and returns with an empty
            // address list.
            if (lines.Length <= 7)
            {
                return functionSet;
            }

            // Example: 13 fields give indices 7..12, which become two addresses, 7..9 and 10..12.
            // If the count past index 6 is not a multiple of three, the last partial group throws
            // IndexOutOfRangeException.
            string[] actionValues = lines.Skip(7).ToArray();

            for (var i = 0; i < actionValues.Length; i += 3)
            {
                TTAdres address = new TTAdres(byte.Parse(actionValues[i]), byte.Parse(actionValues[i + 1]), short.Parse(actionValues[i + 2]));
                functionSet.AddToAddresList(address);
            }

            return functionSet;
        }
        /// <summary>
        /// Handles both sensor codes and stores extra data only for STORE_NORMAL_LEVEL.
        /// </summary>
        private TTFncSet GetActionSensorFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level, string[] lines)
        {
            // The code passed in is ignored and 20 is always stored, so codes 17 and 20 give the
            // same result.
            var functionSet = new TTFncSet(20, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };

            // No Additional data so return the functionset
            if (lines.Length <= 7)
            {
                return functionSet;
            }

            // With extra fields present, only STORE_NORMAL_LEVEL is accepted; any other action
            // throws NotImplementedException rather than dropping the extra data.
            if (functionSet.Act == Actions.STORE_NORMAL_LEVEL)
            {
                string value1 = lines[7];
                // The temperature is read with the dot-decimal formatter, e.g. "19.5" gives 19.5f.
                functionSet.SetTemperature(float.Parse(value1, floatFormatter));
                return functionSet;
            }
            else
            {
                throw new NotImplementedException("additional data parsing for rgb with action " + functionSet.Act + " not implemetned");
            }


        }
        private TTFncSet GetActionMotionFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }
        private TTFncSet GetActionTuanbleWhiteFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte level)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), level, 0)
            {
                NbtType = type
            };
        }
        /// <summary>
        /// The parameter here is named lvl, but it is the same level value the dispatcher passes to
        /// every builder.
        /// </summary>
        private TTFncSet GetActionPresetMenuFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte lvl)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), lvl, 0)
            {
                NbtType = type
            };
        }
        private TTFncSet GetActionAlarmMenuFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte lvl)
        {

            return new TTFncSet(fnc, load, cen, act.ToActions(), lvl, 0)
            {
                NbtType = type
            };
        }
        /// <summary>
        /// Actions 40 and 3 store three colour bytes from indices 7..9 in Data, so those records
        /// need 10 fields. All other actions ignore any extra fields.
        /// </summary>
        private TTFncSet GetActionRgbFunctionSet(string type, byte fnc, byte cen, short load, byte act, byte lvl, string[] lines)
        {
            if (act == 40 /*setRgbColor*/ || act == 3 /*fade*/)
            {


                string value1 = lines[7];
                string value2 = lines[8];
                string value3 = lines[9];

                // Data is filled in field order, e.g. "255", "128", "0" gives the bytes 255, 128
                // and 0.
                TTFncSet functionSet = new TTFncSet(fnc, load, cen, act.ToActions(), lvl, 0)
                {
                    NbtType = type,
                    Data = new byte[] { byte.Parse(value1), byte.Parse(value2), byte.Parse(value3) }
                };
                // When the converted action is FADE, the opposite colour is also set, to three
                // bytes that are all 0.
                if (functionSet.Act == Actions.FADE)
                {
                    functionSet.SetOppositRgbColor(new byte[3]);
                }

                return functionSet;
            }
            else
            {
                return new TTFncSet(fnc, load, cen, act.ToActions(), lvl, 0)
                {
                    NbtType = type,
                };
            }
        }
    }
}
