/*
 * Describes the timed local mood function to the action editor. It lists two actions and one
 * condition with their allowed values, turns chosen values into translated text, and moves values
 * into and out of a TTFncSet. A value is either a single Level or a Tuple<Level, Level>, depending
 * on the view and on whether OppositLvl is allocated. SetValue fixes that shape when it writes,
 * and GetValue reads it back from whether OppositLvl is null, so the two must stay in step.
 */
using System;
using System.Collections.Generic;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    /// <summary>
    /// Holds no state, so every call builds fresh value sets for TIMED_LOCAL_MOOD_FNC.
    /// </summary>
    public class TimedLocalMoodActionProvider : IActionProvider
    {
        public Functions Function => Functions.TIMED_LOCAL_MOOD_FNC;

        /// <summary>
        /// Returns VARIABLE_CONTROL, then GO_TO_LOCAL_MOOD, each with an empty additional-property
        /// map. Only view and levelFilters shape the values; device and doip are not read.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
            return new[]
            {
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.VARIABLE_CONTROL, GetPossbleValues(Actions.VARIABLE_CONTROL, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.GO_TO_LOCAL_MOOD, GetPossbleValues(Actions.GO_TO_LOCAL_MOOD, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>())
            };
        }


        /// <summary>
        /// For VARIABLE_CONTROL the value shape follows the view. ADVANCED without
        /// ALLOW_VARIABLE_TIME gives two level pairs, ADVANCED with it gives one pair, and any
        /// other view gives two single levels.
        /// </summary>
        private IPossibleValues GetPossbleValues(Actions action, Views view, LevelFilters levelFilters)
        {
            switch (action)
            {
                case Actions.GO_TO_LOCAL_MOOD:
                    return new SinglePossibleValue<Level>(Level.PERCENTILE_VALUE);
                case Actions.VARIABLE_CONTROL:
                    // This is tested before the plain ADVANCED branch so that the extra
                    // controller-reset pair appears only when the variable-time flag is absent.
                    if (view == Views.ADVANCED && !levelFilters.HasFlag(LevelFilters.ALLOW_VARIABLE_TIME))
                    {
                        var voc = new[] {
                            new Tuple<Level,Level>(Level.LOCAL_MOOD_VOC_FALSE, Level.LOCAL_MOOD_VOC_RESET),
                            new Tuple<Level,Level>(Level.LOCAL_MOOD_CONTROLLER_RESET, Level.LOCAL_MOOD_CONTROLLER_RESET),
                            };

                        return new ArrayPossibleValuesT<Tuple<Level, Level>>(voc);
                    }
                    if (view == Views.ADVANCED)
                    {
                        var voc = new[] {
                            new Tuple<Level,Level>(Level.LOCAL_MOOD_VOC_FALSE, Level.LOCAL_MOOD_VOC_RESET)
                            };

                        return new ArrayPossibleValuesT<Tuple<Level, Level>>(voc);
                    }
                    else
                    {
                        // Non-advanced views offer single Level values, which SetValue stores in
                        // Lvl alone.
                        return new ArrayPossibleValuesT<Level>(new[] { Level.LOCAL_MOOD_VOC_FALSE, Level.FALSE });
                    }

                default:
                    // Only the two actions that GetPossibleActions lists reach this switch; any
                    // other action throws.
                    throw new NotImplementedException("");
            }
        }

        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            return new[] {
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.FUNCTION_IN_PROGRESS,GetPossbleValues(ConditionPropertie.FUNCTION_IN_PROGRESS),GetPossibleOperators(ConditionPropertie.FUNCTION_IN_PROGRESS)),
                };
        }

        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
        {
            // The operator list comes from the attribute on the enum member, so changing the
            // allowed operators means editing that attribute, not this class.
            return new ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }

        private IPossibleValues GetPossbleValues(ConditionPropertie action)
        {
            if (action == ConditionPropertie.FUNCTION_IN_PROGRESS)
            {
                return new ArrayPossibleValuesT<Level>(new[] { Level.LOCAL_MOOD_VOC_FALSE, Level.FALSE });
            }
            throw new NotImplementedException("");
        }

        public string GetTextForAction(TTDevice device, be.cyladex.nbtbase.constants.Actions action, ITranslationResourceService translation)
        {
            return action.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation)
        {
            return condition.GetResourceString(translation, (Functions)device.Fnc);
        }

        /// <summary>
        /// Handles both shapes that GetValue returns. A Level is translated with the device
        /// function, the action and the address. A pair is translated item by item and joined as
        /// "first / second".
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is Level)
            {
                var lvl = (Level)value;
                return lvl.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }
            if (value is Tuple<Level, Level>)
            {
                var lvl = (Tuple<Level, Level>)value;
                return $"{lvl.Item1.GetResourceString(translation, (Functions)device.Fnc, action, device.Address)} / {lvl.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address)}";
            }

            return value.ToString();
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Condition values are translated with Actions.EMPTY because no action applies here;
        /// values that are not a Level use ToString.
        /// </summary>
        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is Level)
            {
                Level lvl = (Level)value;
                return lvl.GetResourceString(translation, (Functions)device.Fnc, Actions.EMPTY, device.Address);
            }
            return value.ToString();
        }

        /// <summary>
        /// Returns a Tuple&lt;Level, Level&gt; when OppositLvl is allocated and a single Level
        /// otherwise, matching the two shapes SetValue writes.
        /// </summary>
        public object GetValue(TTFncSet fncSel)
        {
            if (fncSel.OppositLvl != null)
            {
                // A stored 254 in the first opposite byte is rewritten to 0 inside fncSel itself,
                // so this read changes the set and later reads see 0.
                if (fncSel.OppositLvl[0] == 254)
                {
                    fncSel.OppositLvl[0] = 0;
                }
                return new Tuple<Level, Level>((Level)fncSel.Lvl, (Level)fncSel.OppositLvl[0]);
            }
            else
            {
                // The raw byte is cast to Level as it is; a byte with no matching enum member
                // still yields a Level value.
                return (Level)fncSel.Lvl;
            }
        }

        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// NoPossibleValues.Instance is compared by reference and leaves fncSel unchanged.
        /// </summary>
        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            if (value == NoPossibleValues.Instance)
                return;

            if (value is Level)
            {
                var level = (Level)value;
                fncSel.Lvl = (byte)level;
                // Outside ADVANCED only Lvl changes, and any existing OppositLvl stays as it was.
                if (view != Views.ADVANCED)
                    return;
                // In ADVANCED a new one-byte array holding 0 is allocated, so GetValue afterwards
                // returns the pair (level, (Level)0) instead of a single Level.
                fncSel.OppositLvl = new byte[1];

            }
            else if (value is Tuple<Level, Level>)
            {
                var level = (Tuple<Level, Level>)value;
                fncSel.Lvl = (byte)(level.Item1);
                // A pair always replaces OppositLvl with a new one-byte array: Item1 goes to Lvl
                // and Item2 goes to OppositLvl[0].
                fncSel.OppositLvl = new byte[1];
                fncSel.OppositLvl[0] = (byte)(level.Item2);

            }
            else
            {
                throw new NotImplementedException();
            }


        }

        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }
    }
}
