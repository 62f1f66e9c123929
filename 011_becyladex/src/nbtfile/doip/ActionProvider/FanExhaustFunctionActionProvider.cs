/*
 * Supplies the rule-editor options for the fan function: ON_OFF, OPT_SETTINGS and OPT_CO2 actions,
 * plus one State condition with ON/OFF values. The ON_OFF values depend on the view and on whether
 * the BLOCKING level filter is set. Values are stored in the function set as a Level in Lvl,
 * optionally paired with a one-byte OppositLvl. GetValue and SetValue translate between that byte
 * form and Level or (Level, Level) objects. GetTextForValue turns Level, FanSpeed and pair values
 * into text by translating each part and joining pairs with " / ".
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

    class FanExhaustFunctionActionProvider : IActionProvider {
        /// <summary>
        /// Provider registered for Functions.FAN; it holds no fields, and all state lives in the
        /// TTFncSet objects it reads and writes.
        /// </summary>
        public Functions Function => Functions.FAN;

        /// <summary>
        /// Lists the three actions in a fixed order, ON_OFF, OPT_SETTINGS, OPT_CO2. Each has an
        /// empty additional-properties dictionary, and each action's values come from the private
        /// overload below.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters level, DoipTable doip) {
            return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] {
                new Tuple<Actions, IPossibleValues, IDictionary< AdditionalProperties, IPossibleValues>>(Actions.ON_OFF, GetPossbleValues(Actions.ON_OFF, view, level), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary< AdditionalProperties, IPossibleValues>>(Actions.OPT_SETTINGS, GetPossbleValues(Actions.OPT_SETTINGS, view, level), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary< AdditionalProperties, IPossibleValues>>(Actions.OPT_CO2, GetPossbleValues(Actions.OPT_CO2, view, level), new Dictionary<AdditionalProperties, IPossibleValues>())
            };
        }

        private IPossibleValues GetPossbleValues(Actions action, Views view, LevelFilters level) {
            switch (action) {
                case Actions.ON_OFF:
                    // Extended view without BLOCKING offers two pairs, (ON, OFF) and (OFF, OFF).
                    if (view == Views.EXTENDED && !level.HasFlag(LevelFilters.BLOCKING)) {
                        return new ArrayPossibleValuesT<Tuple<Level, Level>>(
                            new Tuple<Level, Level>(Level.ON, Level.OFF), new Tuple<Level, Level>(Level.OFF, Level.OFF));
                    }
                    // This is reached with the extended view and BLOCKING set, and it drops the
                    // (OFF, OFF) pair. Example: EXTENDED with filters BLOCKING gives only (ON,
                    // OFF).
                    if (view == Views.EXTENDED) {
                        return new ArrayPossibleValuesT<Tuple<Level, Level>>(
                            new Tuple<Level, Level>(Level.ON, Level.OFF));
                    }
                    // Any non-extended view offers plain ON and OFF, whatever the filters.
                    return new ArrayPossibleValuesT<Level>(Level.ON, Level.OFF);

                case Actions.OPT_SETTINGS:
                    // OPT_SETTINGS offers a single FAN_SPEED level.
                    return new SinglePossibleValue<Level>(Level.FAN_SPEED);
                case Actions.OPT_CO2:
                    // OPT_CO2 has no values; SetValue returns early when handed this same shared
                    // instance.
                    return NoPossibleValues.Instance;
                default:
                    // Any action other than the three listed throws.
                    throw new NotImplementedException("");

            }
        }


        /// <summary>
        /// A single State condition, built from the same value and operator helpers as the digital
        /// input provider.
        /// </summary>
        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device) {
            return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] {
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.State, GetPossbleValues(ConditionPropertie.State), GetPossibleOperators(ConditionPropertie.State))
            };
        }

        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition) {
            // The operators come from the PossibleConditionalOperatorsAttribute on the
            // ConditionPropertie member.
            return new ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }

        private IPossibleValues GetPossbleValues(ConditionPropertie action) {
            if (action == ConditionPropertie.State) {
                return new ArrayPossibleValuesT<Level>(Level.ON, Level.OFF);
            }
            throw new NotImplementedException("");
        }




        public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation) {
            // Translated against the device's own function code, cast from Fnc.
            return action.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation) {
            return condition.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable) {
            if(value is Level level) {
                return level.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }
            // FanSpeed values go through their own resource-string overload with the same
            // function, action and address.
            if(value is FanSpeed speed) {
                return speed.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }
            if(value is Tuple<Level, Level> levels) {
                return $"{levels.Item1.GetResourceString(translation, (Functions)device.Fnc, action, device.Address)} / {levels.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address)}";
            }
            // A (FanSpeed, Level) pair is rendered like a level pair, with the two translations
            // joined by " / ".
            if (value is Tuple<FanSpeed, Level> fansLevel) {
                return $"{fansLevel.Item1.GetResourceString(translation, (Functions)device.Fnc, action, device.Address)} / {fansLevel.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address)}";
            }
            // Unrecognised values fall back to ToString.
            return value.ToString();
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable) {
            throw new NotImplementedException();
        }

        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable) {
            if (value is Level level) {
                // Condition values are translated with Actions.OPT_ENABLED as the action context.
                return level.GetResourceString(translation, (Functions)device.Fnc, Actions.OPT_ENABLED, device.Address);
            }
            return value.ToString();
        }

        public object GetValue(TTFncSet fncSel) {
            // A non-null OppositLvl makes the result a (Lvl, OppositLvl[0]) pair; only the first
            // byte is read.
            if(fncSel.OppositLvl != null) {
                // A first opposite byte of 0xFE is rewritten to 0x00 in the set's own array before
                // reading, so the returned pair holds Level value 0 and the stored set is changed
                // by this read.
                if(fncSel.OppositLvl[0] == 0xFE) {
                    fncSel.OppositLvl[0] = 0x00;
                    
                }
                return new Tuple<Level, Level>((Level)fncSel.Lvl, (Level)fncSel.OppositLvl[0]);
            }
            return (Level)fncSel.Lvl;
        }

        public object GetValue(TTFncSet fncSel, AdditionalProperties prop) {
            throw new NotImplementedException();
        }

        public void SetValue(TTFncSet fncSel, object value, Views view) {
            // When the shared no-values marker is passed, as for OPT_CO2, nothing is written.
            if (value == NoPossibleValues.Instance) {
                return;
            }
            if (value is Level level) {
                // In the extended view a single level also gets a one-byte zero OppositLvl, so a
                // later GetValue returns (level, Level 0).
                fncSel.Lvl = (byte)level;
                if (view == Views.EXTENDED) {
                    fncSel.OppositLvl = new byte[] { 0x00 };
                }
                return;
            }
            if (value is Tuple<Level, Level> levels) {
                // A pair writes Item1 to Lvl and Item2 into a fresh one-byte OppositLvl. Example:
                // (ON, OFF) stores both as bytes, and GetValue gives back (ON, OFF) unless OFF's
                // byte is 0xFE.
                fncSel.Lvl = (byte)levels.Item1;
                fncSel.OppositLvl = new byte[] { (byte)levels.Item2 };
                return;
            }
            // Values of any other type, such as a FanSpeed, reach this throw.
            throw new NotImplementedException();
        }

        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop) {
            throw new NotImplementedException();
        }
    }
}
