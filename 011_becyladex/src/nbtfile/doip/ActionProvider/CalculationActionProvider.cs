/*
 * Offers one temperature condition for calculation devices and converts its threshold between a
 * stored function set and a (float, sensor) tuple. GetPossibleConditions pairs
 * TEMP_GREATER_OR_EQUALS_THAN with a range from -40 to 240 in 0.5 steps, with each value wrapped
 * as a tuple tagged NTC, and with the operators named by an attribute on that enum member.
 * GetValue and SetValue move the tuple in and out of TTFncSet through its temperature accessors,
 * and the GetTextForValue overloads render it in degrees. No actions are offered.
 */
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.Extensions;
using System;
using System.Collections.Generic;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    class CalculationActionProvider : IActionProvider
    {
        public Functions Function => Functions.CALCULATION;

        /// <summary>
        /// Calculation devices expose no actions, only the condition below, so an empty array is
        /// returned.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilter, DoipTable doip)
        {
            return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[0];      
        }

        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] {
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(
                    ConditionPropertie.TEMP_GREATER_OR_EQUALS_THAN,
                    GetPossbleValues(ConditionPropertie.TEMP_GREATER_OR_EQUALS_THAN),
                    GetPossibleOperators(ConditionPropertie.TEMP_GREATER_OR_EQUALS_THAN))
            };
        }

        /// <summary>
        /// The allowed operators come from the PossibleConditionalOperatorsAttribute on the
        /// condition's enum member, so changing them means editing that attribute rather than this
        /// class.
        /// </summary>
        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
        {
            return new PossibleValueProvider.ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<nbtbase.Attributes.PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }

        private IPossibleValues GetPossbleValues(ConditionPropertie action)
        {
            switch (action)
            {
                case ConditionPropertie.TEMP_GREATER_OR_EQUALS_THAN:
                    // Transform turns each float into a tuple tagged NTC, so a value picked from
                    // this range has the same shape that SetValue accepts and GetValue returns.
                    return new PossibleValueProvider.RangeFloatValue(-40, 240, 0.5f, false)
                        .Transform(x => new Tuple<float, Sensors>(x, Sensors.NTC));
                default:
                    throw new NotImplementedException("");
            }
        }

        public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation)
        {
            return action.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation)
        {
            return condition.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            // With one decimal digit and the "N" format, 21.5f prints as "21.5 C°" and 20f prints
            // as "20.0 C°". A fresh NumberFormatInfo uses "." as the decimal separator whatever
            // the current culture is.
            var format = new System.Globalization.NumberFormatInfo();
            format.NumberDecimalDigits = 1;
            if (value is Tuple<float, Sensors> valueWithSensorType)
                return $"{valueWithSensorType.Item1.ToString("N", format)} C°";
            return value.ToString();
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new System.NotImplementedException();
        }

        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            // Here the decimal digit count is left at the NumberFormatInfo default of 2, so 21.5f
            // prints as "21.50 C°".
            var format = new System.Globalization.NumberFormatInfo();

            // A Level value is checked first and turned into its translated text for the device's
            // function; a temperature tuple prints as a number, and anything else falls back to
            // ToString.
            if (value is Level level)
                return level.GetResourceString(translation, (Functions)device.Fnc);
            if (value is Tuple<float, Sensors> temperature)
                return $"{temperature.Item1.ToString("N", format)} C°";
            return value.ToString();
        }

        public object GetValue(nbtbase.classes.TTFncSet fncSel)
        {
            // SensorType 0 returns null, and type 1 reads the stored temperature and tags it NTC
            // to match the tuples offered by GetPossibleConditions.
            switch (fncSel.SensorType)
            {
                case 0:
                    return null;
                case 1:
                    return new Tuple<float, Sensors>(fncSel.GetTemperature(), Sensors.NTC);
                default:
                    throw new NotImplementedException();
            }
            
        }

        public object GetValue(nbtbase.classes.TTFncSet fncSel, AdditionalProperties prop)
        {
            throw new System.NotImplementedException();
        }

        public void SetValue(nbtbase.classes.TTFncSet fncSel, object value, Views view)
        {
           
            // Only a (float, Sensors) tuple is accepted, and only its temperature is written; the
            // sensor tag is not stored.
            switch (value)
            {
                case Tuple<float, Sensors> temperature:
                    fncSel.SetTemperature(temperature.Item1);
                    break;
                default:
                    throw new NotImplementedException();

            }
        }

        public void SetValue(nbtbase.classes.TTFncSet fncSel, object value, AdditionalProperties prop)
        {
            throw new System.NotImplementedException();
        }

    }
}
