/*
 * Supplies the rule-editor options and value handling for the digital input function: it offers no
 * actions and a single State condition with ON and OFF as its values. The condition's operators
 * are read from an attribute on the ConditionPropertie enum member. Display text is looked up
 * through resource-string extension methods chosen by the device's function code. SetValue writes
 * a Level into the function set's level byte, and in the extended view it also resets the
 * opposite-level array. GetValue reads that byte back as a Level.
 */
namespace be.cyladex.nbtfile.doip.ActionProvider {
    using be.cyladex.nbtbase;
    using be.cyladex.nbtbase.Attributes;
    using be.cyladex.nbtbase.classes;
    using be.cyladex.nbtbase.constants;
    using be.cyladex.nbtbase.Extensions;
    using be.cyladex.nbtbase.interfaces;
    using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;
    using be.cyladex.nbtfile.doip.Extensions;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Provider registered for Functions.DIGITAL_INPUT; every member works on the TTDevice and
    /// TTFncSet objects passed in and keeps no state of its own.
    /// </summary>
    class DigitalInputActionProvider : IActionProvider {

        public Functions Function => Functions.DIGITAL_INPUT;

        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip) {
            // An empty array rather than null, so callers that list actions for a digital input
            // get zero entries and need no null check.
            return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] {

            };
        }

        /// <summary>
        /// Returns exactly one entry: the State property, its ON/OFF values and the operators
        /// allowed for it.
        /// </summary>
        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device) {
            return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] {
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.State, GetPossbleValues(ConditionPropertie.State), GetPossibleOperators(ConditionPropertie.State))
            };
        }

        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition) {
            // The allowed operators are not hard-coded; they come from the
            // PossibleConditionalOperatorsAttribute placed on the condition's enum member, so
            // changing that attribute changes what this provider offers.
            return new ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }

        /// <summary>
        /// Handles State alone; any other property reaches the throw below.
        /// </summary>
        private IPossibleValues GetPossbleValues(ConditionPropertie action) {
            if (action == ConditionPropertie.State) {
                return new ArrayPossibleValuesT<Level>(Level.ON, Level.OFF);
            }
            throw new NotImplementedException("");
        }

        public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation) {
            // The device's raw Fnc code is cast to Functions so the resource lookup uses this
            // device's function rather than the provider's fixed Function value.
            return action.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation) {
            return condition.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable) {
            throw new NotImplementedException();
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable) {
            throw new NotImplementedException();
        }

        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable) {
            // Levels are translated with Actions.OPT_ENABLED as the action context and the device
            // address; any other value falls back to ToString.
            if(value is Level level) {
                return level.GetResourceString(translation, (Functions)device.Fnc, Actions.OPT_ENABLED, device.Address);
            }
            return value.ToString();
        }

        public object GetValue(TTFncSet fncSel) {
            // The level byte is cast straight to Level; OppositLvl is not read, so this provider
            // never returns a pair.
            return (Level)fncSel.Lvl;

        }

        public object GetValue(TTFncSet fncSel, AdditionalProperties prop) {
            throw new NotImplementedException();
        }

        public void SetValue(TTFncSet fncSel, object value, Views view) {
            if(value is Level level) {
                // The Level is stored as its byte value.
                fncSel.Lvl = (byte)level;
                // Only the extended view touches OppositLvl: it is replaced with a new one-byte
                // array holding 0x00, and any earlier contents are discarded. In other views the
                // array is left as it was.
                if (view == Views.EXTENDED) {
                    fncSel.OppositLvl = new byte[] { 0x00 };
                }
                return;
            }
            throw new NotImplementedException();
        }

        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop) {
            throw new NotImplementedException();
        }
    }   
}
