/*
 * Describes the fan-coil fan-speed function to the action and condition editors. It lists the five
 * actions it offers, the values each one accepts for a given view and level filter, and any extra
 * properties that attributes declare for them. It also exposes one condition, stores a chosen
 * value in the Lvl byte of a TTFncSet, and reads it back. A static cache of per-action attributes,
 * filled once in the static constructor, feeds GetAdditionalProperties. SetValue and GetValue are
 * meant to round-trip: an enum written as a byte comes back as the enum type that matches the
 * action.
 */
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;
using be.cyladex.nbtfile.doip.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    internal class FanCoilActionProvider : IActionProvider
    {
        /// <summary>
        /// Maps each offered action to its additional-property attribute, so reflection runs once
        /// per type rather than on every GetPossibleActions call.
        /// </summary>
        private static Dictionary<Actions, AdditionalPropertieForActionAttribute> _attributesChach;

        /// <summary>
        /// Every lookup passes Functions.FanCoilSetFanSpeed, so all five actions read the attribute
        /// variant for this function. The cache holds exactly the actions GetPossibleActions
        /// returns.
        /// </summary>
        static FanCoilActionProvider() {
            _attributesChach = new Dictionary<Actions, AdditionalPropertieForActionAttribute>();
            _attributesChach[Actions.FanCoilSetFanSpeed] = Actions.FanCoilSetFanSpeed.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.FanCoilSetFanSpeed);
            _attributesChach[Actions.FanCoilSetFanSpeedСtrl] = Actions.FanCoilSetFanSpeedСtrl.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.FanCoilSetFanSpeed);
            _attributesChach[Actions.ScenarioFanCoilSetFanSpeed] = Actions.ScenarioFanCoilSetFanSpeed.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.FanCoilSetFanSpeed);

            _attributesChach[Actions.SetFanSpeedUp] = Actions.SetFanSpeedUp.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.FanCoilSetFanSpeed);
            _attributesChach[Actions.SetFanSpeedDown] = Actions.SetFanSpeedDown.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.FanCoilSetFanSpeed);
        }

        public Functions Function => Functions.FanCoilSetFanSpeed;


        /// <summary>
        /// Returns the same five actions regardless of device and doip. Only view and levelFilters
        /// change the value sets, and only for the Ctrl and Scenario actions.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip) {
            return new[] {
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.FanCoilSetFanSpeed, GetPossbleValues(Actions.FanCoilSetFanSpeed, view, levelFilters), GetAdditionalProperties(Actions.FanCoilSetFanSpeed)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.FanCoilSetFanSpeedСtrl, GetPossbleValues(Actions.FanCoilSetFanSpeedСtrl, view, levelFilters), GetAdditionalProperties(Actions.FanCoilSetFanSpeedСtrl)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.ScenarioFanCoilSetFanSpeed, GetPossbleValues(Actions.ScenarioFanCoilSetFanSpeed, view, levelFilters), GetAdditionalProperties(Actions.ScenarioFanCoilSetFanSpeed)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.SetFanSpeedUp, GetPossbleValues(Actions.SetFanSpeedUp, view, levelFilters), GetAdditionalProperties(Actions.SetFanSpeedUp)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.SetFanSpeedDown, GetPossbleValues(Actions.SetFanSpeedDown, view, levelFilters), GetAdditionalProperties(Actions.SetFanSpeedDown)),
            };
        }

        /// <summary>
        /// Builds the extra-property map for one action from its cached attribute. An action with
        /// no attribute gets an empty map rather than null.
        /// </summary>
        private IDictionary<AdditionalProperties, IPossibleValues> GetAdditionalProperties(Actions action) {
            var props = new Dictionary<AdditionalProperties, IPossibleValues>();
            // Uses the indexer, so an action outside the five cached ones throws
            // KeyNotFoundException instead of returning empty.
            var addProps = _attributesChach[action];
            if (addProps == null) {
                return props;
            }

            // Walks every declared AdditionalProperties member and keeps those whose bits are all
            // present in the attribute's mask. For example, a mask containing Value yields an
            // entry Value mapped to the range 0–255.
            foreach (var propForAction in Enum.GetValues(typeof(AdditionalProperties)).OfType<AdditionalProperties>().Where(x => addProps.AdditionalProperties.HasFlag(x))) {
                props[propForAction] = GetPossbleValues(propForAction, action);
            }

            return props;
        }

        private IPossibleValues GetPossbleValues(AdditionalProperties prop, Actions action) {
            switch (prop) {
                case AdditionalProperties.None:
                    return NoPossibleValues.Instance;
                case AdditionalProperties.Value:
                    // A Value property accepts any byte, 0 through 255 inclusive.
                    return new RangeByteValue(0, 255);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Chooses the value set an action accepts. Only the Ctrl and Scenario actions depend on
        /// the view and the filters.
        /// </summary>
        private IPossibleValues GetPossbleValues(Actions action, Views view, LevelFilters levelFilters) {
            switch (action) {
                case Actions.FanCoilSetFanSpeedСtrl:
                case Actions.ScenarioFanCoilSetFanSpeed:
                    // In Scenario view without the Normal filter, every FanSpeed value is offered,
                    // each wrapped as a pair with Auto as its second item.
                    if (view == Views.Scenario && !levelFilters.HasFlag(LevelFilters.Normal)) {
                        return new EnumValuesT<FanSpeed>().Transform(x => new Tuple<FanSpeed, FanSpeed>(x, FanSpeed.Auto));
                    }

                    // In Scenario view with the Normal filter, the set is built from an array
                    // holding only Auto and is paired with Auto the same way. In any other view
                    // the values are plain FanSpeed values with no pairing.
                    if (view == Views.Scenario) {
                        return new EnumValuesT<FanSpeed>(new[] { FanSpeed.Auto }).Transform(x => new Tuple<FanSpeed, FanSpeed>(x, FanSpeed.Auto));
                    }
                    return new EnumValuesT<FanSpeed>();
                case Actions.SetFanSpeedUp:
                    // Speed up and speed down offer different Level pairs. GetValue and SetValue
                    // treat both the same way, as a Level stored in Lvl.
                    return new ArrayPossibleValuesT<Level>(Level.Decrease, Level.Increase);
                case Actions.SetFanSpeedDown:
                    return new ArrayPossibleValuesT<Level>(Level.PREVIOUS, Level.NEXT);
                case Actions.FanCoilSetFanSpeed:
                    // The plain set action takes no value, and SetValue ignores the
                    // NoPossibleValues instance it would receive.
                    return NoPossibleValues.Instance;
                default:
                    throw new NotImplementedException("");
            }
        }   
        

        /// <summary>
        /// The only condition offered is the fan-coil value, compared against FanSpeed values with
        /// the operators declared on that condition.
        /// </summary>
        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device) {
            return new[] {
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.FanCoilValue, GetPossbleValues(ConditionPropertie.FanCoilValue), GetPossibleOperators(ConditionPropertie.FanCoilValue)),
            };
        }

        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition) {
            // The allowed operators come from the PossibleConditionalOperators attribute on the
            // condition member itself.
            var possibleOperator = condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>();
            return new ArrayPossibleValuesT<ConditionalOperator>(possibleOperator.RequiredOperators);
        }

        private IPossibleValues GetPossbleValues(ConditionPropertie action) {
            switch (action) {
                case ConditionPropertie.FanCoilValue:
                    return new EnumValuesT<FanSpeed>();
                default:
                    throw new NotImplementedException("");
            }
        }

        /// <summary>
        /// Translates the action name in the context of the device's function code, cast from Fnc
        /// to Functions.
        /// </summary>
        public string GetTextForAction(TTDevice device, Actions action, nbtbase.interfaces.ITranslationResourceService translation) {
            return action.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, nbtbase.interfaces.ITranslationResourceService translation) {
            return condition.GetResourceString(translation, (Functions)device.Fnc);
        }

        /// <summary>
        /// Level and FanSpeed values are translated in the context of the device's function, the
        /// action and the device address. Other values fall back to ToString.
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, object value, nbtbase.interfaces.ITranslationResourceService translation, DoipTable doipTable) {
            if (value is Level levelEnum) {
                return levelEnum.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            } else if (value is FanSpeed valueEnum) {
                return valueEnum.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            } else if (value is Tuple<FanSpeed, FanSpeed> tuple) {
                return $"{tuple.Item1.GetResourceString(translation, (Functions)device.Fnc, action, device.Address)} / {tuple.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address)}";
            } else {
                return value.ToString();
            }
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, nbtbase.interfaces.ITranslationResourceService translation, DoipTable doipTable) {

            throw new NotImplementedException();
        }

        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, nbtbase.interfaces.ITranslationResourceService translation, DoipTable doipTable) {

            // Level values are translated as if they belonged to LogicReturnLevel rather than to a
            // fan-coil action.
            if (value is Level levelEnum) {
                return levelEnum.GetResourceString(translation, (Functions)device.Fnc, Actions.LogicReturnLevel, device.Address);
            } else {
                return value.ToString();
            }
        }

        /// <summary>
        /// Reinterprets the stored Lvl byte according to the action. Speed up and speed down give a
        /// Level; Ctrl and Scenario give a FanSpeed. For example, a Lvl byte written by SetValue
        /// from a FanSpeed comes back as the same FanSpeed for a Ctrl action.
        /// </summary>
        public object GetValue(TTFncSet fncSel) {
            if (fncSel.Act == Actions.SetFanSpeedUp || fncSel.Act == Actions.SetFanSpeedDown) {
                return (Level)fncSel.Lvl;
            } else if (fncSel.Act == Actions.FanCoilSetFanSpeedСtrl || fncSel.Act == Actions.ScenarioFanCoilSetFanSpeed) {
                return (FanSpeed)fncSel.Lvl;
            }
            throw new NotImplementedException();
        }

        public object GetValue(TTFncSet fncSel, AdditionalProperties prop) {

            throw new NotImplementedException();
        }

        public void SetValue(TTFncSet fncSel, object value, Views view) {
            // A reference comparison against the shared singleton, so actions without a value
            // leave Lvl unchanged.
            if (value == NoPossibleValues.Instance) {
                return;
            }
            if (value is Level levelEnum) {
                // Stores the enum's underlying value as a byte, which is the inverse of the cast
                // in GetValue.
                fncSel.Lvl = (byte)levelEnum;
            } else if (value is FanSpeed valueEnum) {
                fncSel.Lvl = (byte)valueEnum;
            } else {
                throw new NotImplementedException();
            }
        }

        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop) {
            throw new NotImplementedException();
        }
    }
}
