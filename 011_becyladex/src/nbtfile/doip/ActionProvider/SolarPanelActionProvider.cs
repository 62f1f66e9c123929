/*
 * Offers a single SetPower action for solar panel devices and converts its value between display
 * text, editor objects and a TTFncSet. GetPossibleActions combines a power range from
 * GetPossibleValues with additional-property entries. GetAdditionalProperties derives those
 * entries from an attribute cached once in the static constructor. In the Room view each power is
 * paired with a Level, which SetValue and GetValue store as the power plus a one-byte OppositLvl,
 * while a bare short clears OppositLvl. No conditions are offered.
 */
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;
using be.cyladex.nbtfile.doip.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    internal class SolarPanelActionProvider : IActionProvider
    {
        /// <summary>
        /// Keyed by action and filled only in the static constructor, so only SetPower has an
        /// entry; looking up any other action throws KeyNotFoundException.
        /// </summary>
        private static Dictionary<Actions, AdditionalPropertieForActionAttribute> _attributesChach;

        public Functions Function => Functions.SolarPanel;

        static SolarPanelActionProvider()
        {
            _attributesChach = new Dictionary<Actions, AdditionalPropertieForActionAttribute>();
            // The attribute is looked up for the SolarPanel function; a null result is stored as
            // is and later means no additional properties.
            _attributesChach[Actions.SetPower] = Actions.SetPower.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.SolarPanel);
        }

        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
            // The device is passed on with an as-cast, becoming null for any other type;
            // GetPossibleValues does not read it.
            var t = new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>
            (
                Actions.SetPower,
                GetPossibleValues(Actions.SetPower, device as TTSolarPanelDevice, view, levelFilters, doip),
                GetAdditionalProperties(Actions.SetPower)
            );
            return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[]
            {
                t
            };
        }

        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            // The array is empty, so this device type offers no conditions.
            Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] retval = new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[]
            {

            };
            return retval;
        }

        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
        {
            return new ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }

        public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation)
        {
            return action.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation)
        {
            return condition.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new NotImplementedException();
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (action == Actions.SetPower)
            {
                // A bare short is shown as kilowatts only, and a pair adds the translated level
                // after " / ". Any other value type or action throws.
                if (value is short)
                {
                    var val = (short)value;
                    return ConvertTokWString(val);
                }
                else if (value is Tuple<short, Level> tuple)
                {
                    var retval = ConvertTokWString(tuple.Item1) + " / " + tuple.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
                    return retval;
                }
            }
            throw new NotImplementedException();
        }

        private string ConvertTokWString(int value)
        {
            // Divides by 1000, rounds to one decimal with the default to-even rounding, and
            // formats with N1 in the current culture. For example, 2600 gives "2.6 kW", and 1250
            // becomes 1.25, which rounds to 1.2, giving "1.2 kW".
            return (Math.Round(value / 1000d, 1)).ToString("N1") + " kW";
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            // Additional-property values are shown with plain ToString and no translation.
            return value.ToString();
        }

        public object GetValue(TTFncSet fncSel)
        {
            if (fncSel.Act == Actions.SetPower)
            {
                // A non-null OppositLvl means the value was stored as a pair, so the power comes
                // back with its first byte as a Level; otherwise only the power short is returned.
                if (fncSel.OppositLvl != null)
                {
                    return new Tuple<short, Level>(fncSel.GetPower(), (Level)fncSel.OppositLvl[0]);
                }
                return fncSel.GetPower();
            }
            throw new NotImplementedException();
        }

        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }

        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            if (value == NoPossibleValues.Instance)
            {
                return;
            }
            else if (value is Tuple<short, Level> tuple && fncSel.Act == Actions.SetPower)
            {
                fncSel.SetPowerValue(tuple.Item1);
                fncSel.Lvl = 254;
                fncSel.OppositLvl = new byte[] { (byte)tuple.Item2 };
                return;
            }
            else if (value is short)
            {
                var val = (short)value;
                if (fncSel.Act == Actions.SetPower)
                {
                    fncSel.SetPowerValue(val);
                    fncSel.Lvl = 254;
                    // Clearing OppositLvl makes GetValue return a plain short for this set again,
                    // even if it held a pair before.
                    fncSel.OppositLvl = null;
                    return;
                }
            }
            // Values of other types, or either accepted type on a set whose action is not
            // SetPower, end here.
            throw new NotImplementedException();
        }

        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }

        private IPossibleValues GetPossibleValues(Actions action, TTSolarPanelDevice connector, Views view, LevelFilters levelFilters, DoipTable doipTable)
        {
            if (action == Actions.SetPower)
            {
                // The Room view turns each value of the range into a pair with Level.Command,
                // matching the Tuple<short, Level> form that SetValue and GetTextForValue handle;
                // other views offer the bare shorts.
                if (view == Views.Room)
                {
                    return new RangeShortValue(0, 10000, 200, true).Transform(x => new Tuple<short, Level>(x, Level.Command));
                }
                return new RangeShortValue(0, 10000, 200, true);
            }
            throw new NotImplementedException("");
        }

        private IPossibleValues GetPossibleValues(AdditionalProperties prop, Actions action)
        {
            // Only None yields a value, the empty NoPossibleValues marker; any other additional
            // property throws.
            if (prop == AdditionalProperties.None)
            {
                return NoPossibleValues.Instance;
            }
            throw new NotImplementedException();
        }

        private IDictionary<AdditionalProperties, IPossibleValues> GetAdditionalProperties(Actions action)
        {
            var retval = new Dictionary<AdditionalProperties, IPossibleValues>();
            var addProps = _attributesChach[action];
            if (addProps == null)
            {
                return retval;
            }
            // Every AdditionalProperties member whose flag is contained in the attribute's
            // AdditionalProperties gets an entry, so any matched member other than None makes
            // GetPossibleValues throw.
            foreach (var item in Enum.GetValues(typeof(AdditionalProperties)).OfType<AdditionalProperties>().Where(x => addProps.AdditionalProperties.HasFlag(x)))
            {
                retval[item] = GetPossibleValues(item, action);
            }
            return retval;
        }

        private IPossibleValues GetPossibleConditionValues(ConditionPropertie action, TTSolarPanelDevice solarPanelDevice)
        {
            throw new NotImplementedException("");
        }
    }
}
