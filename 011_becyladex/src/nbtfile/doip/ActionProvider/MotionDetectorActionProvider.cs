/*
 * Describes the motion detector function to the rule editor. It offers three actions, Enable,
 * Start and Empty6, which carry no value of their own, and gives each one a dictionary of
 * additional properties. It also offers one Value condition that compares against ON or OFF. The
 * additional properties come from an AdditionalPropertieForActionAttribute that the static
 * constructor looks up once and caches per action, so building the action list only reads the
 * cache. Level values are turned into text through resource strings; null becomes an empty string
 * and anything else uses ToString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    public class MotionDetectorActionProvider : IActionProvider
    {
        /// <summary>
        /// Filled once by the static constructor and keyed by exactly the three actions
        /// GetPossibleActions offers; looking up any other action with the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        private static Dictionary<Actions, AdditionalPropertieForActionAttribute> _attributesChach;

        static MotionDetectorActionProvider()
        {
            _attributesChach = new Dictionary<Actions, AdditionalPropertieForActionAttribute>();

            // All three keys receive the attribute read from Actions.Enable for the MotionDetector
            // function, so they share one set of additional properties; a null lookup result is
            // stored as is.
            _attributesChach[Actions.Enable] = ((Actions.Enable).GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.MotionDetector));
            _attributesChach[Actions.Start] = ((Actions.Enable).GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.MotionDetector));
            _attributesChach[Actions.Empty6] = ((Actions.Enable).GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.MotionDetector));
        }


        public Functions Function { get => Functions.MotionDetector; }
        /// <summary>
        /// Each tuple pairs the NoPossibleValues sentinel with the additional-property dictionary
        /// built from the cached attribute for that action.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
            return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[]
            {
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.Enable, GetPossbleValues(Actions.Enable), GetAdditionalProperties(Actions.Enable,device, doip)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.Start, GetPossbleValues(Actions.Start), GetAdditionalProperties(Actions.Start,device, doip)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.Empty6, GetPossbleValues(Actions.Empty6), GetAdditionalProperties(Actions.Empty6, device, doip)),
            };
        }

        private IDictionary<AdditionalProperties, IPossibleValues> GetAdditionalProperties(Actions action, TTDevice device, DoipTable doip)
        {
            var dict = new Dictionary<AdditionalProperties, IPossibleValues>();

            var addProps = _attributesChach[action];

            // A null cached attribute means the action has no additional properties, so the fresh
            // empty dictionary is returned.
            if (addProps == null)
            {
                return dict;
            }

            // Every AdditionalProperties value whose flag is set on the attribute becomes a key;
            // flags A|B give keys A and B. HasFlag also matches a zero-valued member, if the enum
            // defines one.
            foreach (var addProp in Enum.GetValues(typeof(AdditionalProperties)).OfType<AdditionalProperties>().Where(x=> addProps.AdditionalProperties.HasFlag(x)))
            {
                dict[addProp] = GetPossbleValues(addProp, action);
            }

            return dict;
        }


        private IPossibleValues GetPossbleValues(AdditionalProperties prop, Actions action)
        {
            throw new NotImplementedException();
        }

        private IPossibleValues GetPossbleValues(Actions action)
        {
            switch (action)
            {
                case Actions.Enable:
                case Actions.Start:
                case Actions.Empty6:
                    {
                        // These actions take no value, so the shared sentinel instance is
                        // returned, and callers can detect it by reference.
                        return NoPossibleValues.Instance; 
                    }
            }
            throw new NotImplementedException("");
        }
        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[]
            {
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.Value, GetPossbleValues(ConditionPropertie.Value), GetPossibleOperators(ConditionPropertie.Value)),
            };
        }

        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
        {
            // The allowed operators come from the PossibleConditionalOperatorsAttribute on the
            // condition's own enum value.
            return new ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }

        private IPossibleValues GetPossbleValues(ConditionPropertie action)
        {
            switch (action)
            {
                case ConditionPropertie.Value:
                    // The Value condition can only be compared against ON or OFF.
                    return new ArrayPossibleValuesT<Level>(new[] { Level.ON, Level.OFF });
            }

            throw new NotImplementedException("");

        }


        public string GetTextForAction(TTDevice device, Actions action, be.cyladex.nbtbase.interfaces.ITranslationResourceService translation)
        {
            return action.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, be.cyladex.nbtbase.interfaces.ITranslationResourceService translation)
        {
            return condition.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, be.cyladex.nbtbase.interfaces.ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is Level)
            {
                var level = (Level)value;

                return level.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }

            // The null check comes after the Level test because "is" is false for null; a null
            // value, such as the one GetValue returns, shows as empty text.
            if(value == null)
            {
                return string.Empty;
            }

            return value.ToString();
        }
        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, be.cyladex.nbtbase.interfaces.ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value == null)
            {
                return string.Empty;
            }

            return value.ToString();
        }

        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, be.cyladex.nbtbase.interfaces.ITranslationResourceService translation, DoipTable doipTable)
        {

            if (value is Level)
            {
                var level = (Level)value;

                // A condition has no action, so Empty13 is passed as the action argument for the
                // level text.
                return level.GetResourceString(translation, (Functions)device.Fnc, Actions.Empty13, device.Address);
            }

            // As in the action overloads, a missing value is shown as an empty string.
            if (value == null)
            {
                return string.Empty;
            }

            return value.ToString();
        }

        public object GetValue(TTFncSet fncSel)
        {
            // default(string) is null, so no stored value is reported, and the text methods render
            // it as an empty string.
            return default(string);
        }
        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }
        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            throw new NotImplementedException();
        }
        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
        {
        }



    }


}
