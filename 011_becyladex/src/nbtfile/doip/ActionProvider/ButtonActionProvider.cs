/*
 * Describes the button function to the action and condition editor. It offers no actions and one
 * condition on the button state, whose values are High or Low and whose operators come from an
 * enum attribute. It reads and writes a function setting's level as a Level value. Display text
 * for actions and conditions is looked up through the translation service, keyed by the device's
 * function code.
 */
using System;
using System.Collections.Generic;
using static be.cyladex.nbtbase.Extensions.EnumEx;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.CustomEventArgs;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    class ButtonActionProvider : IActionProvider
    {
        public Functions Function => Functions.Button;

        /// <summary>
        /// The array is empty, so a button offers no actions whatever the view, level filter or
        /// table passed in.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
            return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] {
            };
        }

        /// <summary>
        /// Values and operators both come from the private helpers below, which are called with the
        /// same ButtonState key so the two stay matched.
        /// </summary>
        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[]
            {
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.ButtonState, GetPossbleValues(ConditionPropertie.ButtonState),GetPossibleOperators(ConditionPropertie.ButtonState))
            };
        }

        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
        {
            // The operator list comes from the PossibleConditionalOperatorsAttribute placed on the
            // condition's enum member, so changing which operators are allowed means changing that
            // attribute.
            return new ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }

        private IPossibleValues GetPossbleValues(ConditionPropertie action)
        {
            if (action == ConditionPropertie.ButtonState)
            {
                return new ArrayPossibleValuesT<Level>(Level.High, Level.Low);
            }
            throw new NotImplementedException("");
        }

        public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation)
        {
            // The device's Fnc code is cast to Functions and selects the resource text, so the
            // same action can read differently for different functions.
            return action.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation)
        {
            return condition.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new NotImplementedException();
        }

        public string GetTextForAction(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation)
        {
            throw new NotImplementedException();
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new NotImplementedException();
        }

        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new NotImplementedException();
        }

        public object GetValue(TTFncSet fncSel)
        {
            // The raw Lvl byte is cast straight to Level with no range check. This mirrors the
            // byte cast in SetValue.
            return (Level)fncSel.Lvl;
        }

        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }

        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            if (value is Level lvl)
            {
                fncSel.Lvl = (byte)lvl;
                // In the Receive view OppositLvl is replaced by a single zero byte. Other views
                // leave any existing opposite level untouched.
                if (view == Views.Recieve)
                {
                    fncSel.OppositLvl = new byte[] { 0 };
                }
                return;
            }
            throw new NotImplementedException();
        }

        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }
    }
}
