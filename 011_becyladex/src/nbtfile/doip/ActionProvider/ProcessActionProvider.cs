/*
 * Describes what a process function offers in the action editor: two actions, SET_LEVEL and
 * INVERTED_SET_LEVEL, one condition on process status, the choices and display text for each, and
 * the conversion between a chosen value and a TTFncSet. Choice sets are built anew on each call
 * from the view and level filters: the MODE view uses (level, opposite level) pairs, while other
 * views use single levels. GetValue and SetValue are paired over TTFncSet.Lvl and OppositLvl: a
 * non-null OppositLvl makes the value a pair, otherwise a plain Level.
 */
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    class ProcessActionProvider : IActionProvider
    {
        public Functions Function
        {
            get
            {
                return Functions.PROCESS;
            }
        }

        /// <summary>
        /// Builds both actions on each call; device and doip are not read, and each action gets an
        /// empty dictionary of additional properties.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] result = {
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.SET_LEVEL, GetPossbleValues(Actions.SET_LEVEL, view, levelFilters),new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.INVERTED_SET_LEVEL, GetPossbleValues(Actions.INVERTED_SET_LEVEL, view, levelFilters),new Dictionary<AdditionalProperties, IPossibleValues>()),
            };
            return result;
        }
        /// <summary>
        /// Chooses the value set for an action; only SET_LEVEL and INVERTED_SET_LEVEL are handled,
        /// and any other action throws NotImplementedException.
        /// </summary>
        private IPossibleValues GetPossbleValues(Actions action, Views view, LevelFilters levelFilters)
        {
            if (action == Actions.INVERTED_SET_LEVEL)
            {
                return new SinglePossibleValue<Level>(Level.TOGGLE_STATE);
            }
            else if (action == Actions.SET_LEVEL)
            {
                // In MODE view each choice is an (on level, opposite level) pair; without the
                // NO_OFF filter the all-off pair (OFF, OFF) is offered too, so the list holds two
                // pairs.
                if (view == Views.MODE && !levelFilters.HasFlag(LevelFilters.NO_OFF))
                {
                    return new ArrayPossibleValuesT<Tuple<Level, Level>>(new[] {
                        new Tuple<Level, Level>(Level.ON, Level.OFF),
                        new Tuple<Level, Level>(Level.OFF, Level.OFF) });
                }
                if (view == Views.MODE)
                {
                    return new ArrayPossibleValuesT<Tuple<Level, Level>>(new[] {
                        new Tuple<Level, Level>(Level.ON, Level.OFF) });
                }
                // Outside MODE view the choice is a plain Level, ON or OFF, whatever the filters
                // say.
                return new ArrayPossibleValuesT<Level>(new[] { Level.ON, Level.OFF });
            }
            throw new NotImplementedException();
        }

        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            var result = new List<Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>>();
            result.Add(new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(
                ConditionPropertie.PRCS_STATUS,
                GetPossbleValues(ConditionPropertie.PRCS_STATUS),
                GetPossibleOperators(ConditionPropertie.PRCS_STATUS))
            );
            return result.ToArray();
        }

        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
        {
            // The allowed operators come from the PossibleConditionalOperatorsAttribute on the
            // condition's enum member, read through its RequiredOperators.
            return new ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }

        private IPossibleValues GetPossbleValues(ConditionPropertie action)
        {
            if(action == ConditionPropertie.PRCS_STATUS)
            {
                return new ArrayPossibleValuesT<Level>(new[] { Level.ON, Level.OFF });
            }
            throw new NotImplementedException();
        }

        public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation)
        {
            return action.GetResourceString(translation, Functions.PROCESS);
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation)
        {
            return condition.GetResourceString(translation, Functions.PROCESS);
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is Level level) {
                return level.GetResourceString(translation, Functions.PROCESS, action, device.Address);
            } 
            // A MODE pair such as (ON, OFF) renders as both level texts joined by " / "; a value
            // of any other type falls back to ToString.
            if (value is Tuple<Level, Level> tuple) {
                return tuple.Item1.GetResourceString(translation, Functions.PROCESS, action, device.Address) + " / "
                    + tuple.Item2.GetResourceString(translation, Functions.PROCESS, action, device.Address);
            }
            return value.ToString();
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new NotImplementedException();
        }

        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is Level level)
            {
                // Condition text for a level is looked up with DFLT_TEXT in the action slot.
                return level.GetResourceString(translation, Functions.PROCESS, Actions.DFLT_TEXT, device.Address);
            }
            return value.ToString();
        }

        public object GetValue(TTFncSet fncSel)
        {
            // A non-null OppositLvl marks a pair value; only its first byte is read.
            if (fncSel.OppositLvl != null) {
                // A first opposite byte of 0xFE is overwritten with 0 on the passed TTFncSet
                // itself, so the pair's second item becomes (Level)0 and the object stays changed
                // after the call.
                if (fncSel.OppositLvl[0] == 0xFE)
                {
                    fncSel.OppositLvl[0] = 0;
                }
                return new Tuple<Level, Level>((Level)fncSel.Lvl, (Level)fncSel.OppositLvl[0]);
            } else {
                return (Level)fncSel.Lvl;
            }
        }

        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }

        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            // The shared NoPossibleValues instance, matched by reference, leaves fncSel unchanged.
            if(value == NoPossibleValues.Instance)
            {
                return;
            }

            if (value is Level val) {
                fncSel.Lvl = (Byte)val;
                // In MODE view a single Level still gets a one-byte OppositLvl holding 0, so
                // GetValue later reads it back as the pair (level, (Level)0); in other views
                // OppositLvl is left as it was.
                if(view == Views.MODE)
                {
                    fncSel.OppositLvl = new byte[1];
                }
            } else if (value is Tuple<Level, Level> tuple) {
                fncSel.Lvl = (Byte)tuple.Item1;
                fncSel.OppositLvl = new byte[] { (Byte)tuple.Item2 };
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
