/*
 * Supplies the rule-editor options for the email function: one ALARM action and no conditions. In
 * the normal view ALARM offers PRIORITY_MIDDLE. In the extended view the same value is turned into
 * a pair of PRIORITY_MIDDLE and PRIORITY_MAX. SetValue stores a single Level in Lvl, or a pair in
 * Lvl plus a one-byte OppositLvl. GetValue reads a pair whenever OppositLvl is present and a
 * single Level otherwise, so the two methods round-trip. Pairs are shown as two translations
 * joined by " / ".
 */
namespace be.cyladex.nbtfile.doip.ActionProvider {
    using be.cyladex.nbtbase;
    using be.cyladex.nbtbase.classes;
    using be.cyladex.nbtbase.constants;
    using be.cyladex.nbtbase.Extensions;
    using be.cyladex.nbtbase.interfaces;
    using be.cyladex.nbtfile.doip.Extensions;
    using System;
    using System.Collections.Generic;

    class EmailActionProvider : IActionProvider {
        public Functions Function => Functions.EMAIL;

        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip) {
            // One ALARM entry; its additional-properties dictionary is empty, so callers iterating
            // extra properties find none.
            return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] {
                new Tuple<Actions, IPossibleValues, IDictionary< AdditionalProperties, IPossibleValues>>(Actions.ALARM, GetPossbleValues(Actions.ALARM, view), new Dictionary<AdditionalProperties, IPossibleValues>())
            };
        }

        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device) {
            // A zero-length array, not null: email offers no conditions.
            return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[0];
        }


        private IPossibleValues GetPossbleValues(Actions action, Views view) {
            if (action == Actions.ALARM) {
                if (view == Views.EXTENDED) {
                    // The single PRIORITY_MIDDLE value is passed through Transform with a lambda
                    // that pairs it with PRIORITY_MAX, so the extended view offers one (middle,
                    // max) pair instead of a bare Level.
                    return new SinglePossibleValue<Level>(Level.PRIORITY_MIDDLE)
                        .Transform(x => new Tuple<Level, Level>(x, Level.PRIORITY_MAX));
                }
                return new SinglePossibleValue<Level>(Level.PRIORITY_MIDDLE);

            } 
            throw new NotImplementedException("");
        }



        

        public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation) {
            return action.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation) {
            return condition.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable) {
            if(value is Level level) {
                return level.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }
            if(value is Tuple<Level, Level> levels) {
                // A pair is rendered as the first translation, " / ", then the second, using the
                // same action and address for both.
                return $"{levels.Item1.GetResourceString(translation, (Functions)device.Fnc, action, device.Address)} / {levels.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address)}";
            }
            return value.ToString();
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable) {
            throw new NotImplementedException();
        }

        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable) {
            if (value is Level level) {
                return level.GetResourceString(translation, (Functions)device.Fnc, Actions.OPT_ENABLED, device.Address);
            }
            return value.ToString();
        }

        public object GetValue(TTFncSet fncSel) {
            // A non-null OppositLvl means the stored value is a pair; only its first byte is read.
            if (fncSel.OppositLvl != null) {
                // If the first opposite byte is 0xFE, it is overwritten with 0x00 in the function
                // set's own array before the pair is built. This read therefore changes the stored
                // set, and the pair's second item becomes Level value 0.
                if (fncSel.OppositLvl[0] == 0xFE) {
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
            // Reference comparison with the shared NoPossibleValues instance: when that marker is
            // passed, nothing is written.
            if (value == NoPossibleValues.Instance) {
                return;
            }
            if (value is Level level) {
                fncSel.Lvl = (byte)level;
                // In the extended view a single level also gets a one-byte zero OppositLvl.
                // Example: SetValue(PRIORITY_MIDDLE, EXTENDED) followed by GetValue returns the
                // pair (PRIORITY_MIDDLE, Level 0) rather than a single Level.
                if(view == Views.EXTENDED) {
                    fncSel.OppositLvl = new byte[] { 0x00 };
                }
                return;
            }
            if (value is Tuple<Level, Level> levels) {
                // For a pair, both bytes are written and any previous OppositLvl array is
                // replaced.
                fncSel.Lvl = (byte)levels.Item1;
                fncSel.OppositLvl = new byte[] { (byte)levels.Item2 };
                return;
            }
            throw new NotImplementedException();
        }

        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop) {
            throw new NotImplementedException();
        }
    }
}
