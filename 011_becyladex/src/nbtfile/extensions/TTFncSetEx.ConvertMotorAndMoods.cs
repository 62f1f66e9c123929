/*
 * Converts relationship records from the old file model (old.TTFncSet) into the current TTFncSet
 * for motor, local-mood and general-mood targets, and stores a sensor threshold on a condition.
 * Each converter picks a branch from the view, the source device's Fnc code and the old record's
 * Act and Lvl bytes. Every result is built on the address from GetTTAdres. NbtLite produces
 * Condition-based sets, while the other views produce Act-based sets. Combinations that are not
 * handled raise UnSupportedRelationShipException with the old record, device and view.
 * SetSensorLevel turns an index into the value list ActionProvider offers for a sensor into a
 * concrete threshold.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Enum = System.Enum;
using TTFncSet = be.cyladex.nbtbase.classes.TTFncSet;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.ActionProvider;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.nbtfile.old;
using Actions = be.cyladex.nbtbase.constants.Actions;
using ConditionalOperator = be.cyladex.nbtbase.constants.ConditionalOperator;
using ConditionPropertie = be.cyladex.nbtbase.constants.ConditionPropertie;
using Sensors = be.cyladex.nbtbase.constants.Sensors;
using TTAdres = be.cyladex.nbtbase.classes.TTAdres;
using Views = be.cyladex.nbtbase.constants.Views;

namespace be.cyladex.nbtfile.extensions
{
    public static partial class TTFncSetEx
    {
        /// <summary>
        /// The order of the checks decides the result. A motor group wins over any view. NbtLite
        /// comes next. Fnc 69 is tested before NbtBasic, so a Fnc 69 device in the basic view takes
        /// the Fnc 69 path. Any other view falls through to the last branch.
        /// </summary>
        private static TTFncSet ConvertMotor(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
        {
            if (sourceDevice is TTMotorGroup)
            {
                // A motor group source yields a set holding only the address, with no action,
                // level or condition.
                return new TTFncSet(readerFncSet.GetTTAdres());
            }

            // In the lite view the old Act value chooses the condition type instead of an action.
            if (views == Views.NbtLite)
            {
                if (readerFncSet.Act == 11)
                {
                    // Old motor levels pack two values into one byte: 201 and 200 are special
                    // codes, and other values carry the position in the last two digits. Example:
                    // Lvl 150 gives 150 % 100 = 50.
                    byte lvl = 0;
                    if (readerFncSet.Lvl == 201) lvl = 0;
                    else if (readerFncSet.Lvl == 200) lvl = 100;
                    else lvl = (byte)(readerFncSet.Lvl % 100);
                    // The old Condition byte is cast straight onto ConditionalOperator, so the
                    // numbering of that enum must match the old file's codes.
                    return new TTFncSet(readerFncSet.GetTTAdres()) { Condition = ConditionPropertie.Condition_MoodMotor, Lvl = lvl, ConditionOperator = (ConditionalOperator)readerFncSet.Condition};
                }
                else if(readerFncSet.Act == 6)
                {
                    // Act 6 becomes a general-mood condition, and the old level is copied
                    // unchanged.
                    return new TTFncSet(readerFncSet.GetTTAdres()) { Condition = ConditionPropertie.Condition_General_Mood, Lvl = readerFncSet.Lvl, ConditionOperator = (ConditionalOperator)readerFncSet.Condition };
                }
                else
                {
                    throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to motor with view " + views.ToString() + " for condition " + readerFncSet.Act);
                }
            }
            else if (sourceDevice.Fnc == 69)
            {
                // Each recognised Act fills this variable, and it stays null for any other code.
                // The null check below then throws.
                TTFncSet action = null;
                if (readerFncSet.Act == 6)
                {
                    action = new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Act = Actions.Up,
                        Lvl = 255,
                        OppositLvl = new byte[1]
                    };
                }
                else if (readerFncSet.Act == 11)
                {
                    // Lvl 100 is tested before the modulo case, because 100 % 100 would give
                    // position 0.
                    if (readerFncSet.Lvl == 100)
                    {
                        action = new TTFncSet(readerFncSet.GetTTAdres())
                        {
                            Act = Actions.GO_To_Position,
                            Lvl = 100,
                            OppositLvl = new byte[1]
                        };
                    }
                    else if (readerFncSet.Lvl == 201)
                    {
                        action = new TTFncSet(readerFncSet.GetTTAdres())
                        {
                            Act = Actions.GO_To_Position,
                            Lvl = 0,
                            OppositLvl = new byte[1] { 100 }
                        };
                    }
                    else if (readerFncSet.Lvl == 200)
                    {
                        action = new TTFncSet(readerFncSet.GetTTAdres())
                        {
                            Act = Actions.GO_To_Position,
                            Lvl = 100,
                            OppositLvl = new byte[1] { 100 }
                        };
                    }
                    else
                    {
                        // The hundreds digit of the old level selects the OppositLvl byte.
                        // Example: Lvl 150 gives Lvl 50 with OppositLvl {100}, and Lvl 37 gives
                        // Lvl 37 with OppositLvl {0}.
                        action = new TTFncSet(readerFncSet.GetTTAdres())
                        {
                            Act = Actions.GO_To_Position,
                            Lvl = (byte)(readerFncSet.Lvl % 100),
                            OppositLvl = new byte[1] { (byte)(readerFncSet.Lvl / 100 > 0 ? 100 : 0) }
                        };
                    }
                }
                else if (readerFncSet.Act == 15)
                {
                    action = new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Act = Actions.MANU,
                        Lvl = readerFncSet.Lvl,
                        OppositLvl = new byte[1]
                    };
                }

                // Reached with null when Act is anything other than 6, 11 or 15.
                if (action == null)
                {
                    throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                        "Unable to convert relationship to motor with view " + views.ToString() + " for action " +
                        readerFncSet.Act);
                }
                else
                {
                    // Whatever OppositLvl a branch above set, the action returned for Fnc 69
                    // carries null here, so only Act and Lvl come through.
                    action.OppositLvl = null;
                    return action;
                }
            }
            else if (views == Views.NbtBasic)
            {
                // The basic view uses the same Act 6/11/15 mapping as the Fnc 69 path, but the
                // OppositLvl values are kept. Act 6 and Lvl 100 get OppositLvl {1}, where the Fnc
                // 69 path starts from {0}.
                if (readerFncSet.Act == 6)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Act = Actions.GO_To_Position,
                        Lvl = 255,
                        OppositLvl = new byte[] { 1 }
                    };
                }
                else if (readerFncSet.Act == 11)
                {
                    if (readerFncSet.Lvl == 100)
                    {
                        return new TTFncSet(readerFncSet.GetTTAdres())
                        {
                            Act = Actions.GO_To_Position,
                            Lvl = 100,
                            OppositLvl = new byte[]{ 1 }
                        };
                    }
                    else if (readerFncSet.Lvl == 201)
                    {
                        return new TTFncSet(readerFncSet.GetTTAdres())
                        {
                            Act = Actions.GO_To_Position,
                            Lvl = 0,
                            OppositLvl = new byte[] { 100 }
                        };
                    }
                    else if (readerFncSet.Lvl == 200)
                    {
                        return new TTFncSet(readerFncSet.GetTTAdres())
                        {
                            Act = Actions.GO_To_Position,
                            Lvl = 100,
                            OppositLvl = new byte[] { 100 }
                        };
                    }
                    else
                    {
                        // Same split as in the Fnc 69 path: Lvl 199 becomes position 99 with
                        // OppositLvl {100}, and Lvl 42 becomes 42 with OppositLvl {0}.
                        return new TTFncSet(readerFncSet.GetTTAdres())
                        {
                            Act = Actions.GO_To_Position,
                            Lvl = (byte) (readerFncSet.Lvl%100),
                            OppositLvl = new byte[] {(byte) (readerFncSet.Lvl/100 > 0 ? 100 : 0)}
                        };
                        
                    }
                }
                else if (readerFncSet.Act == 15)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Act = Actions.MANU, Lvl = readerFncSet.Lvl, OppositLvl = new byte[1]
                    };
                }
                else
                {
                    throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                        "Unable to convert relationship to motor with view " + views.ToString() + " for action " +
                        readerFncSet.Act);
                }
            }
            else
            {
                // In the remaining views each old Act code maps to one Actions value. Press and
                // blink style actions get the fixed level 104, while Act 11 and 12 copy the old
                // level.
                if (readerFncSet.Act == 6)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()){Act = Actions.Button_on, Lvl = 104};
                }
                else if (readerFncSet.Act == 11)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()){Act = Actions.GO_To_Position, Lvl = readerFncSet.Lvl};
                }
                else if (readerFncSet.Act == 7)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()){Act = Actions.Up_Press, Lvl = 104};
                }
                else if (readerFncSet.Act == 8)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()){Act = Actions.Down_Press, Lvl = 104};
                }
                else if (readerFncSet.Act == 17)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()) { Act = Actions.ToggleShorpress, Lvl = 104 };
                }
                else if (readerFncSet.Act == 9)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()) { Act = Actions.Blinking, Lvl = 104 };
                }
                else if (readerFncSet.Act == 10)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()) { Act = Actions.ToggleBlinking, Lvl = 104 };
                }
                else if (readerFncSet.Act == 12)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()) { Act = Actions.SLAT, Lvl = readerFncSet.Lvl };
                }
                else if (readerFncSet.Act == 14)
                {
                    // Only level 203 becomes 255. Any other level, such as 202, becomes 0.
                    return new TTFncSet(readerFncSet.GetTTAdres())
                        {Act = Actions.MoodPrev, Lvl = (byte) (readerFncSet.Lvl == 203 ? 255 : 0)};
                }
                else if (readerFncSet.Act == 15 && sourceDevice.Fnc == 52)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()) { Act = Actions.Big_Movement, Lvl = 103 };
                }
                else if (readerFncSet.Act == 15)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()) { Act = Actions.MANU, Lvl = readerFncSet.Lvl };
                }
                else if (readerFncSet.Act == 16)
                {
                    // No Lvl is assigned here, so the level keeps whatever default TTFncSet gives
                    // it.
                    return new TTFncSet(readerFncSet.GetTTAdres()) { Act = Actions.MOTORUP_PI_NEGATIV };
                }
                else
                {
                    throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                        "Unable to convert relationship to motor with view " + views.ToString() + " for action " +
                        readerFncSet.Act);
                }
            }
        }

        /// <summary>
        /// The branches are ordered: lite view first, then Fnc 25 in any other view, then the basic
        /// view, then sources with Fnc 52, 28 or 58, then everything else. Every action result
        /// except the Fnc 25 one sets Centrale to 1.
        /// </summary>
        private static TTFncSet ConvertLocalMood(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
        {
            if (views == Views.NbtLite)
            {
                // Only level 255 counts as on. Every other old level, not just 0, becomes a
                // condition with level 0.
                if (readerFncSet.Lvl == 255)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()) { Centrale = 1, Condition = ConditionPropertie.Condition_General_Mood, Lvl = 255 };
                }
                else
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()) { Centrale = 1, Condition = ConditionPropertie.Condition_General_Mood, Lvl = 0 };
                }
            }
            else if (sourceDevice.Fnc == 25)
            {
                // Fnc 25 sources keep the raw old values. Act and Lvl are packed into Data as two
                // bytes in that order, Opt is copied, and Lvl is left unset.
                return new TTFncSet(readerFncSet.GetTTAdres()){Act = Actions.GO_To_Position, Opt = readerFncSet.Opt, Data = new byte[] {readerFncSet.Act, readerFncSet.Lvl}};
            }
            else if (views == Views.NbtBasic)
            {
                // Only levels 255 and 0 are accepted in the basic view. Both carry OppositLvl
                // {252}, and any other level throws.
                if (readerFncSet.Lvl == 255)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()){Centrale = 1, Act = Actions.GO_To_Position, Lvl = 255, OppositLvl = new byte[]{252}};
                }
                else if (readerFncSet.Lvl == 0)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()){Centrale = 1, Act = Actions.GO_To_Position, Lvl = 0, OppositLvl = new byte[]{252}};
                }
                else
                {
                    throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                        "Unable to convert relationship to local mood with view " + views.ToString() + " for action " +
                        readerFncSet.Act);
                }
            }
            else if (sourceDevice.Fnc == 52 || sourceDevice.Fnc == 28 || sourceDevice.Fnc == 58)
            {
                // Looks up the local mood record at address (1, mFnc, Load) in the DoipTable
                // passed in. When a record is found, its Toggle flag alone decides the result and
                // the old Act is ignored.
                TTLocalMood localMoodRec = doip.GetDevice<TTLocalMood>(new TTAdres(1,readerFncSet.mFnc,readerFncSet.Load));

                if (localMoodRec != null)
                {
                    // A toggling mood becomes Button_on at level 103, and a non-toggling one
                    // becomes GO_To_Position 255.
                    if (localMoodRec.Toggle)
                    {
                        return new TTFncSet(readerFncSet.GetTTAdres()) {Centrale = 1, Act = Actions.Button_on, Lvl = 103};
                    }
                    else
                    {
                        return new TTFncSet(readerFncSet.GetTTAdres()){Centrale = 1, Act = Actions.GO_To_Position, Lvl = 255};
                    }
                }
                else if (readerFncSet.Act == 255)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()){Centrale = 1, Act = Actions.GO_To_Position, Lvl = 255};
                }
                else if (readerFncSet.Act == 0)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()){Centrale = 1, Act = Actions.GO_To_Position, Lvl = 0};
                }
                else if(readerFncSet.Act == 3)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()){Centrale = 1, Act = Actions.Button_on, Lvl = 103};
                }
                else if (readerFncSet.Act == 16)
                {
                    // Act 16, 18 and 19 set no Lvl, so the level keeps the TTFncSet default.
                    return new TTFncSet(readerFncSet.GetTTAdres()) { Centrale = 1, Act = Actions.ToggleShorpress };
                }
                else if (readerFncSet.Act == 18)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()) { Centrale = 1, Act = Actions.Blinking};
                }
                else if (readerFncSet.Act == 19)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()) { Centrale = 1, Act = Actions.ToggleBlinking };
                }
                else
                {
                    throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                        "Unable to convert relationship to local mood with view " + views.ToString() + " for action " +
                        readerFncSet.Act);
                }
            }
            else
            {
                // Lvl is tested before Act here. A record with Lvl 255 and Act 3 therefore becomes
                // GO_To_Position 255, not Button_on.
                if (readerFncSet.Lvl == 255)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()){Centrale = 1, Act = Actions.GO_To_Position, Lvl = 255};
                }
                else if (readerFncSet.Lvl == 0)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()){Centrale = 1, Act = Actions.GO_To_Position, Lvl = 0};
                }
                else if (readerFncSet.Act == 3)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()) { Centrale = 1, Act = Actions.Button_on, Lvl = 103 };
                }
                else
                {
                    throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                        "Unable to convert relationship to local mood with view " + views.ToString() + " for action " +
                        readerFncSet.Act);
                }
            }
        }

        /// <summary>
        /// Never throws. Lite maps level 255 to a 255 condition and any other level to 0. The basic
        /// view always gives GO_To_Position 255 with OppositLvl {254}. Other views always give
        /// GO_To_Position 255, whatever the old level.
        /// </summary>
        private static TTFncSet ConvertGeneralMood(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
        {
            if (views == Views.NbtLite)
            {
                if (readerFncSet.Lvl == 255)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()) { Condition = ConditionPropertie.Condition_General_Mood, Lvl = 255 };
                }
                else
                {
                    return new TTFncSet(readerFncSet.GetTTAdres()) { Condition = ConditionPropertie.Condition_General_Mood, Lvl = 0 };
                }
            }
            else if (views == Views.NbtBasic)
            {
                return new TTFncSet(readerFncSet.GetTTAdres()){Act = Actions.GO_To_Position, Lvl = 255, OppositLvl = new byte[]{254}};
            }
            else
            {
                return new TTFncSet(readerFncSet.GetTTAdres()){Act = Actions.GO_To_Position, Lvl = 255};
            }
        }
        
        /// <summary>
        /// indexG2 is a position in the value list that ActionProvider offers for this sensor's
        /// value condition, or the value itself for VOC and humidity sensors. The sensor checks run
        /// in a fixed order, so a sensor that passes more than one test uses the first matching
        /// branch.
        /// </summary>
        private static void SetSensorLevel(this TTFncSet condition, int indexG2, TTSensor sensor, TTDevice sourceDevice, old.TTFncSet oldReaderFncSet)
        {
            // i counts positions during the walk over the value list. row holds the selected entry
            // and starts as a boxed int 0.
            int i = 0;
            // If indexG2 is negative or past the end of the list, row stays the boxed int 0, and
            // the ITuple cast below throws InvalidCastException.
            object row = 0;
            
            if (sensor.IsLightSensor())
            {
                // First() throws InvalidOperationException when the sensor offers no
                // Condition_ValueCondition entry. The loop walks the whole list and keeps the
                // entry at position indexG2, so index 2 picks the third value.
                foreach (object t in ActionProvider.Instance.GetPossibleConditions(sensor).Where(x => x.Item1 == ConditionPropertie.Condition_ValueCondition).First().Item2.GetValues())
                {
                    if (indexG2 == i)
                    {
                        row = t;
                    }
                    i++;
                }
                // Element 0 of the chosen tuple is unboxed as float, which works only if it is
                // stored as a float. Any other boxed numeric type throws InvalidCastException.
                condition.SetLuxValue((float)((ITuple)row)[0]);
            }
            else if (sensor.IsTemperatureSensor())
            {
                foreach (object t in ActionProvider.Instance.GetPossibleConditions(sensor).Where(x => x.Item1 == ConditionPropertie.Condition_ValueCondition).First().Item2.GetValues())
                {
                    if (indexG2 == i)
                    {
                        row = t;
                    }
                    i++;
                }
                // Same unboxing rule as the lux case, with the value stored through
                // SetTemperature.
                condition.SetTemperature((float)((ITuple)row)[0]);
            }
            else if (sensor.IsAnalogSensor() || sensor.IsWindSensor())
            {
                // Analog and wind sensors count the index over GetReversedValues rather than
                // GetValues, so the same index can select a different entry than it would for
                // light or temperature.
                foreach (object t in ActionProvider.Instance.GetPossibleConditions(sensor).Where(x => x.Item1 == ConditionPropertie.Condition_ValueCondition).First().Item2.GetReversedValues())
                {
                    if (indexG2 == i)
                    {
                        row = t;
                    }
                    i++;
                }
                condition.SetAnalogValue((float)((ITuple)row)[0]);
            }
            else if (sensor.IsVolatileOrganicCompoundSensor())
            {
                // VOC sensors skip the list lookup. The index is written directly as a short
                // together with sensor type 107.
                condition.SensorType = 107;
                condition.SetShort((short)indexG2);
            }
            else if(sensor.IsHumiditySensor())
            {
                // Humidity sensors also take the index directly as the value, with no lookup.
                condition.SetHumidityValue((short)indexG2);
            }
            else if (sensor.IsPower())
            {
                foreach (object t in ActionProvider.Instance.GetPossibleConditions(sensor).Where(x => x.Item1 == ConditionPropertie.Condition_ValueCondition).First().Item2.GetReversedValues())
                {
                    if (indexG2 == i)
                    {
                        row = t;
                    }
                    i++;
                }
                // The power value goes through the reversed list, and the condition is then tagged
                // with sensor type 9.
                condition.SetFloatValue((float)((ITuple)row)[0]);
                condition.SensorType = 9;
            }
            else if (sensor.IsPulseSensor() && sensor.TimeBase == 4 && sensor.mRTUnit == "L/h" && sensor.mUnit == "m³")
            {
                // Only pulse sensors with TimeBase 4, an "L/h" rate unit and an "m³" unit reach
                // this branch. Other pulse sensors fall through to the exception.
                foreach (object t in ActionProvider.Instance.GetPossibleConditions(sensor).Where(x => x.Item1 == ConditionPropertie.Condition_ValueCondition).First().Item2.GetReversedValues())
                {
                    if (indexG2 == i)
                    {
                        row = t;
                    }
                    i++;
                }
                condition.SetFloatValue((float)((ITuple)row)[0]);
                // Pulse values are stored as a float, like power, but tagged with sensor type 28.
                condition.SensorType = 28;
            }
            else
            {
                // The method takes no view, so the exception always reports NbtLite. Sensor kinds
                // not matched above end here.
                throw new UnSupportedRelationShipException(oldReaderFncSet, sourceDevice, Views.NbtLite, "Unable to convert sensor value for sensor type " + ((Sensors)sensor.GetSensType()).ToString() + " with view " + Views.NbtLite.ToString());
            }
        }
    }
}
