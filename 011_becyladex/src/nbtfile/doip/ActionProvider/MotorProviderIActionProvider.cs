/*
 * Describes the actions, conditions and values that a motor device offers, and turns the values
 * stored in a TTFncSet into text and back. A static cache of per-action attributes tells
 * GetAdditionalProperties which extra properties each action carries. The GetPossbleValues
 * overloads decide the shape of each value offered: a Level, a byte, a pair of either, or no
 * value. GetValue reads those shapes from Lvl, OppositLvl and Opt, and SetValue writes them back.
 * The text methods cast the device to TTMotorBase wherever they need its motor type's zero and
 * hundred texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    public class MotorProviderIActionProvider : IActionProvider
    {
        /// <summary>
        /// Reads the AdditionalPropertieForActionAttribute for each of the 14 actions, resolved for
        /// Functions.Motor. GetAdditionalProperties indexes this dictionary directly, so every
        /// action listed by GetPossibleActions needs an entry here or the lookup throws
        /// KeyNotFoundException. An entry may be null, which GetAdditionalProperties treats as no
        /// extra properties.
        /// </summary>
        static MotorProviderIActionProvider()
        {
            var fillDict = new Dictionary<Actions, AdditionalPropertieForActionAttribute>();
            fillDict[Actions.Level_Confort_Toggle] = Actions.Level_Confort_Toggle.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Motor);
            fillDict[Actions.Level_Confort_On] = Actions.Level_Confort_On.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Motor);
            fillDict[Actions.Level_Confort_Off] = Actions.Level_Confort_Off.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Motor);
            fillDict[Actions.Alarm_Rf_Toggle] = Actions.Alarm_Rf_Toggle.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Motor);
            fillDict[Actions.Up] = Actions.Up.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Motor);
            fillDict[Actions.Down] = Actions.Down.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Motor);
            fillDict[Actions.Increment] = Actions.Increment.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Motor);
            fillDict[Actions.Toggle_Block_Level_Confort] = Actions.Toggle_Block_Level_Confort.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Motor);
            fillDict[Actions.Decrement] = Actions.Decrement.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Motor);
            fillDict[Actions.Toggle_Level_Confort] = Actions.Toggle_Level_Confort.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Motor);
            fillDict[Actions.Toggle] = Actions.Toggle.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Motor);
            fillDict[Actions.Up_Down] = Actions.Up_Down.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Motor);
            fillDict[Actions.Level_Confort_Combo_On] = Actions.Level_Confort_Combo_On.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Motor);
            fillDict[Actions.Alarm_Rf_Toggle_Combo] = Actions.Alarm_Rf_Toggle_Combo.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Motor);

            // Published only after it has been filled. From then on it is only read.
            _attributesChach = fillDict;
        }

        /// <summary>
        /// Shared by all instances and keyed by action. Written once by the static constructor.
        /// </summary>
        private static Dictionary<Actions, AdditionalPropertieForActionAttribute> _attributesChach;

        #region IActionProvider Member

        /// <summary>
        /// Identifies this provider as the one for Functions.Motor.
        /// </summary>
        public Functions Function
        {
            get { return Functions.Motor; }
        }

        /// <summary>
        /// Builds one tuple per action, always the same 14 actions, giving the action, its allowed
        /// values and its additional properties. View and levelFilters only shape the values, while
        /// device and doip only reach the additional-property lookup. Each call creates new value
        /// objects.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
            return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[]
                {
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                        Actions.Level_Confort_Toggle, GetPossbleValues(Actions.Level_Confort_Toggle, view, levelFilters), GetAdditionalProperties(Actions.Level_Confort_Toggle,device,doip)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                        Actions.Level_Confort_On, GetPossbleValues(Actions.Level_Confort_On, view, levelFilters), GetAdditionalProperties(Actions.Level_Confort_On,device,doip)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                        Actions.Level_Confort_Off, GetPossbleValues(Actions.Level_Confort_Off, view, levelFilters), GetAdditionalProperties(Actions.Level_Confort_Off,device,doip)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                        Actions.Decrement, GetPossbleValues(Actions.Decrement, view, levelFilters), GetAdditionalProperties(Actions.Decrement,device,doip)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                        Actions.Toggle_Level_Confort, GetPossbleValues(Actions.Toggle_Level_Confort, view, levelFilters), GetAdditionalProperties(Actions.Toggle_Level_Confort,device,doip)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                        Actions.Alarm_Rf_Toggle, GetPossbleValues(Actions.Alarm_Rf_Toggle, view, levelFilters), GetAdditionalProperties(Actions.Alarm_Rf_Toggle,device,doip)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                        Actions.Up, GetPossbleValues(Actions.Up, view, levelFilters), GetAdditionalProperties(Actions.Up,device,doip)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                        Actions.Down, GetPossbleValues(Actions.Down, view, levelFilters), GetAdditionalProperties(Actions.Down,device,doip)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                        Actions.Increment, GetPossbleValues(Actions.Increment, view, levelFilters), GetAdditionalProperties(Actions.Increment,device,doip)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                        Actions.Toggle_Block_Level_Confort, GetPossbleValues(Actions.Toggle_Block_Level_Confort, view, levelFilters), GetAdditionalProperties(Actions.Toggle_Block_Level_Confort,device,doip)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                        Actions.Toggle, GetPossbleValues(Actions.Toggle, view, levelFilters), GetAdditionalProperties(Actions.Toggle,device,doip)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                        Actions.Up_Down, GetPossbleValues(Actions.Up_Down, view, levelFilters), GetAdditionalProperties(Actions.Up_Down,device,doip)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                        Actions.Level_Confort_Combo_On, GetPossbleValues(Actions.Level_Confort_Combo_On, view, levelFilters), GetAdditionalProperties(Actions.Level_Confort_Combo_On,device,doip)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                        Actions.Alarm_Rf_Toggle_Combo, GetPossbleValues(Actions.Alarm_Rf_Toggle_Combo, view, levelFilters), GetAdditionalProperties(Actions.Alarm_Rf_Toggle_Combo,device,doip))
                };
        }

        /// <summary>
        /// Returns an empty dictionary when the cached attribute is null. Otherwise it has one
        /// entry for each flag set in the attribute's mask.
        /// </summary>
        private IDictionary<AdditionalProperties, IPossibleValues> GetAdditionalProperties(Actions action, TTDevice device, DoipTable doip)
        {
            IDictionary<AdditionalProperties, IPossibleValues> result = new Dictionary<AdditionalProperties, IPossibleValues>();

            var addProps = _attributesChach[action];

            if (addProps == null)
                return result;

            // Walks every member of AdditionalProperties and keeps those whose flag is set in the
            // attribute's mask. Enum.HasFlag reports a zero-valued member as set for any mask, so
            // a member with value 0 would be kept for every action.
            foreach (AdditionalProperties prop in typeof(AdditionalProperties).GetEnumValues().OfType<AdditionalProperties>().Where(x=>addProps.AdditionalProperties.HasFlag(x)))
            {
                // The values come from the property-keyed overload, which offers values only for
                // Type and NoPossibleValues for everything else.
                result[prop] = GetPossbleValues(prop, action, device, doip);
            }

            return result;
        }

        /// <summary>
        /// Chooses the value shape from the action, and for Toggle, Increment and Decrement also
        /// from the view and the NO_TOGGLE filter.
        /// </summary>
        private IPossibleValues GetPossbleValues(Actions action, Views view, LevelFilters levelFilters)
        {
            switch (action)
            {
                case Actions.Toggle:
                    // In group view without NO_TOGGLE, Toggle offers level pairs (OFF, ON) and
                    // (ON, ON). SetValue stores Item1 in Lvl and Item2 as the single OppositLvl
                    // byte.
                    if (view == Views.Group && !levelFilters.HasFlag(LevelFilters.NO_TOGGLE))
                        return new ArrayPossibleValuesT<Tuple<Level, Level>>(new Tuple<Level, Level>(Level.OFF, Level.ON), new Tuple<Level, Level>(Level.ON, Level.ON));
                    // Group view with NO_TOGGLE set leaves only the pair (OFF, ON).
                    if (view == Views.Group)
                        return new ArrayPossibleValuesT<Tuple<Level, Level>>(new Tuple<Level, Level>(Level.OFF, Level.ON));

                    // Outside group view, Toggle takes a single Level, either OFF or ON.
                    return new ArrayPossibleValuesT<Level>(Level.OFF, Level.ON);
                case Actions.Level_Confort_Off:
                case Actions.Level_Confort_On:
                case Actions.Level_Confort_Toggle:
                case Actions.Up:
                case Actions.Down:
                case Actions.Alarm_Rf_Toggle:
                    // These actions have exactly one value, Level.Motor_Go, so there is nothing to
                    // pick.
                    return new SinglePossibleValue<Level>(Level.Motor_Go);
                case Actions.Up_Down:
                    return new SinglePossibleValue<Level>(Level.MOTOR_UP_DOWN);
                case Actions.Increment:
                case Actions.Decrement:
                    {
                        // In group view without NO_TOGGLE, the values are the concatenation of two
                        // tuple ranges. This is the same set Toggle_Level_Confort always uses.
                        if (view == Views.Group && !levelFilters.HasFlag(LevelFilters.NO_TOGGLE))
                            return
                                IPossibleValuesEx.Concat(new TupleRangeByteValue(0, 101, 0, true),
                                                         new TupleRangeByteValue(0, 101, 100));

                        // With NO_TOGGLE in group view, only the pair (100, 0) is offered.
                        // SetValue stores it as Lvl 100 and OppositLvl [0].
                        if (view == Views.Group)
                            return new SinglePossibleValue<Tuple<byte, byte>>(new Tuple<byte, byte>(100, 0));

                        // Outside group view a plain byte range is offered. GetTextForValue shows
                        // such bytes as percentages, or as the motor texts at 0 and 100 for
                        // Decrement.
                        return new RangeByteValue(0, 101, 1, true);
                    }
                case Actions.Toggle_Level_Confort:
                    return
                        IPossibleValuesEx.Concat(new TupleRangeByteValue(0, 101, 0, true),
                                                 new TupleRangeByteValue(0, 101, 100));

                case Actions.Toggle_Block_Level_Confort:
                    return new ArrayPossibleValuesT<Level>(Level.OFF, Level.ON);

                case Actions.Level_Confort_Combo_On:
                case Actions.Alarm_Rf_Toggle_Combo:
                    // Combo actions carry no value. SetValue returns at once when handed
                    // NoPossibleValues.Instance.
                    return NoPossibleValues.Instance;

                default:
                    // Any action not handled above throws, so a new action added to
                    // GetPossibleActions needs a case here.
                    throw new NotImplementedException("");
            }
        }
        /// <summary>
        /// Only Type has values, namely every MotorRunType member. The action, device and doip
        /// arguments are not used.
        /// </summary>
        private IPossibleValues GetPossbleValues(AdditionalProperties prop, Actions action, TTDevice device, DoipTable doip)
        {
            switch (prop)
            {                
                case AdditionalProperties.Type:
                    return new EnumValuesT<MotorRunType>();
                    
                default:
                    return NoPossibleValues.Instance;
            }
        }

        /// <summary>
        /// Offers two conditions, Motor_Movement and Motor_Position, each paired with its values
        /// and its allowed operators.
        /// </summary>
        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            var result = new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[]
            {
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.Motor_Movement, GetPossbleValues(ConditionPropertie.Motor_Movement),GetPossibleOperators(ConditionPropertie.Motor_Movement)),
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.Motor_Position, GetPossbleValues(ConditionPropertie.Motor_Position), GetPossibleOperators(ConditionPropertie.Motor_Position)) 
            };

            return result;
        }

        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
        {
            // The operators come from the PossibleConditionalOperatorsAttribute declared on the
            // condition's enum member.
            var operatorsAttributes = condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>();
            return new ArrayPossibleValuesT<ConditionalOperator>(operatorsAttributes.RequiredOperators);
        }

        /// <summary>
        /// Movement is expressed as OFF/ON levels, matching GetValue, which returns a Level for
        /// Motor_Movement. Position uses the same byte range as the non-group motor actions.
        /// </summary>
        private IPossibleValues GetPossbleValues(ConditionPropertie action)
        {
            switch (action)
            {
                case ConditionPropertie.Motor_Movement:
                    return new ArrayPossibleValuesT<Level>(Level.OFF, Level.ON);
                case ConditionPropertie.Motor_Position:
                    return new RangeByteValue(0, 101, 1, true);
                default:
                    throw new NotImplementedException("");
            }
        }

        /// <summary>
        /// For Level_Confort_On and Up, the translated text is formatted with the motor type's
        /// ZeroText. For Level_Confort_Off and Down it is formatted with HundredText. Other actions
        /// return the plain resource string, so only these four cast the device to TTMotorBase.
        /// </summary>
        public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation)
        {
            if (action == Actions.Level_Confort_On || action == Actions.Up)
                return string.Format(action.GetResourceString(translation,(Functions)device.Fnc), ((TTMotorBase) device).mMotorType.ZeroText);
            else if (action == Actions.Level_Confort_Off || action == Actions.Down)
                return string.Format(action.GetResourceString(translation,(Functions)device.Fnc), ((TTMotorBase) device).mMotorType.HundredText);
            else
                return action.GetResourceString(translation,(Functions)device.Fnc);
        }

        /// <summary>
        /// Byte values become "n %", except for Toggle_Level_Confort and Decrement. For those two,
        /// 0 shows ZeroText and 100 shows HundredText. For example, Increment with 100 gives "100
        /// %", while Decrement with 100 gives the motor type's HundredText.
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is byte)
            {
                byte intValue = (byte)value;

                if ((action == Actions.Toggle_Level_Confort || action == Actions.Decrement) && intValue == 0)
                {
                    return ((TTMotorBase)device).mMotorType.ZeroText;
                }
                else if ((action == Actions.Toggle_Level_Confort || action == Actions.Decrement) && intValue == 100)
                {
                    return ((TTMotorBase) device).mMotorType.HundredText;
                }
                else
                    return intValue + " %";
            }
            else if (value is Tuple<byte,byte>)
            {
                // Each half of the pair follows the same rule as a single byte, and the halves are
                // joined with " / ". For example, Decrement with (100, 0) gives HundredText + " /
                // " + ZeroText, while Increment with (100, 0) gives "100 % / 0 %".
                var tuple = (Tuple<byte,byte>)value;

                var firstPart = "";
                var secondPart = "";

                if ((action == Actions.Toggle_Level_Confort || action == Actions.Decrement) && tuple.Item1 == 0)
                {
                    firstPart = ((TTMotorBase)device).mMotorType.ZeroText;
                }
                else if ((action == Actions.Toggle_Level_Confort || action == Actions.Decrement) && tuple.Item1 == 100)
                {
                    firstPart = ((TTMotorBase)device).mMotorType.HundredText;
                }
                else
                    firstPart =tuple.Item1 + " %";

                if ((action == Actions.Toggle_Level_Confort || action == Actions.Decrement) && tuple.Item2 == 0)
                {
                    secondPart = ((TTMotorBase)device).mMotorType.ZeroText;
                }
                else if ((action == Actions.Toggle_Level_Confort || action == Actions.Decrement) && tuple.Item2 == 100)
                {
                    secondPart = ((TTMotorBase)device).mMotorType.HundredText;
                }
                else
                    secondPart = tuple.Item2 + " %";

                return firstPart + " / " + secondPart;
            }
            else if (value is Level)
            {
                var level = (Level)value;

                // Levels are translated with the action and the device address, so the same Level
                // can read differently per action.
                return level.GetResourceString(translation,(Functions)device.Fnc, action, device.Address);
            }
            else if (value is Tuple<Level, Level>)
            {
                var tuple = (Tuple<Level, Level>)value;

                // Both levels are translated the same way and joined with " / ", for example the
                // Toggle pair (OFF, ON).
                return tuple.Item1.GetResourceString(translation,(Functions)device.Fnc, action, device.Address) + " / " + tuple.Item2.GetResourceString(translation,(Functions)device.Fnc, action, device.Address);
            }
            else
            {
                // Every other value type falls back to its ToString text.
                return value.ToString();
            }
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation)
        {
            return condition.GetResourceString(translation,(Functions)device.Fnc);
        }
        #endregion

        #region IActionProvider Member


        /// <summary>
        /// Translates a FadeSpeed only for FadeSpeedUp or FadeSpeedDown. Everything else, including
        /// the MotorRunType stored under Type, is shown through ToString.
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is FadeSpeed)
            {
                var speed = (FadeSpeed)value;

                if (prop == AdditionalProperties.FadeSpeedUp || prop == AdditionalProperties.FadeSpeedDown)
                    return speed.GetResourceString(translation,(Functions)device.Fnc, action, device.Address);
            }
            return value.ToString();
        }
        #endregion

        #region IActionProvider Member

        /// <summary>
        /// There is no action in a condition, so Levels are translated with Actions.Unknown.
        /// Position bytes are shown through ToString, without the percent sign used for actions.
        /// </summary>
        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is Level)
            {
                var level = (Level) value;
                return level.GetResourceString(translation,(Functions)device.Fnc, Actions.Unknown, device.Address);
            }

            return value.ToString();
        }
        #endregion
        #region IActionProvider Member

        /// <summary>
        /// Builds the typed value for a stored setting. Up_Down and Toggle yield a Level, or a
        /// level pair when OppositLvl is present. Other actions with OppositLvl yield a byte pair.
        /// Everything else yields a single Level or a raw byte.
        /// </summary>
        public object GetValue(TTFncSet fncSel)
        {
            if (fncSel.Act == Actions.Up_Down || fncSel.Act == Actions.Toggle)
            {
                if (fncSel.OppositLvl != null)
                {
                    // A 254 in the opposite slot is rewritten to 0 inside the TTFncSet itself, so
                    // reading a value can change the stored setting.
                    if (fncSel.OppositLvl[0] == 254)
                        fncSel.OppositLvl[0] = 0;
                    return new Tuple<Level, Level>((Level)fncSel.Lvl, (Level)fncSel.OppositLvl[0]);
                }

                return (Level)fncSel.Lvl;
            }

            // Any other action with an opposite level becomes a byte pair. For example, Lvl 100
            // with OppositLvl [0] gives (100, 0), the fixed group value for Decrement.
            if (fncSel.OppositLvl != null)
            {
                // Applies the same 254-to-0 rewrite to the stored array as the level-pair branch
                // does.
                if (fncSel.OppositLvl[0] == 254)
                    fncSel.OppositLvl[0] = 0;
                return new Tuple<byte, byte>(fncSel.Lvl, fncSel.OppositLvl[0]);
            }

            // The movement condition and Toggle_Block_Level_Confort store OFF/ON as a byte, which
            // is returned as a Level here. All remaining cases return Lvl unchanged as a byte.
            if (fncSel.Condition == be.cyladex.nbtbase.constants.ConditionPropertie.Motor_Movement || fncSel.Act == Actions.Toggle_Block_Level_Confort)
                return (Level)fncSel.Lvl;

            return fncSel.Lvl;
        }

        #endregion

        #region IActionProvider Member


        /// <summary>
        /// Only Type is readable, taken from Opt as a MotorRunType. Any other property throws.
        /// </summary>
        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            if (prop == AdditionalProperties.Type)
                return (MotorRunType)fncSel.Opt;

            throw new NotImplementedException();
        }

        #endregion

        #region IActionProvider Member

        /// <summary>
        /// Writes a value in the shape produced by GetPossbleValues into the setting. Each branch
        /// sets Lvl and, where a pair or a group Decrement is involved, OppositLvl.
        /// </summary>
        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            // This is a reference comparison with the shared singleton, so settings for combo
            // actions are left untouched.
            if (value == NoPossibleValues.Instance)
                return;

            if (value is Level)
            {
                var level = (Level)value;

                fncSel.Lvl = (byte)level;

                // A group Decrement receives a one-element OppositLvl holding 0. GetValue then
                // reads it back as a byte pair.
                if (fncSel.Act == Actions.Decrement && view == Views.Group)
                    fncSel.OppositLvl = new byte[1];
            }
            else if (value is Tuple<byte, byte>)
            {
                var tuple = (Tuple<byte, byte>)value;

                fncSel.Lvl = tuple.Item1;
                // Pairs store Item1 in Lvl and Item2 as a new one-element OppositLvl, replacing
                // any earlier array.
                fncSel.OppositLvl = new byte[] { tuple.Item2 };
            }
            else if (value is Tuple<Level, Level>)
            {
                var tuple = (Tuple<Level, Level>)value;

                fncSel.Lvl = (byte)tuple.Item1;
                // Level pairs are written as their byte values in the same layout. GetValue casts
                // them back for Up_Down and Toggle.
                fncSel.OppositLvl = new byte[] { (byte)tuple.Item2 };
            }
            else if (value is byte)
            {
                byte doubleValue = (byte)value;
                fncSel.Lvl = doubleValue;

                // For a group Decrement or for Toggle_Level_Confort, a single byte also resets
                // OppositLvl to [0]. For example, Toggle_Level_Confort with 40 stores Lvl 40 and
                // OppositLvl [0], which GetValue returns as (40, 0). For other actions, OppositLvl
                // is left as it was.
                if ((fncSel.Act == Actions.Decrement && view == Views.Group) || fncSel.Act == Actions.Toggle_Level_Confort)
                    fncSel.OppositLvl = new byte[1];
            }
            else
                throw new NotImplementedException();
        }

        #endregion

        #region IActionProvider Member

        /// <summary>
        /// Writes only Type, storing the MotorRunType in Opt as a byte, which GetValue reads back.
        /// Other properties are ignored without error.
        /// </summary>
        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
        {
            if (prop == AdditionalProperties.Type)
                fncSel.Opt = (byte)((MotorRunType)value);
        }

        #endregion
    }
}
