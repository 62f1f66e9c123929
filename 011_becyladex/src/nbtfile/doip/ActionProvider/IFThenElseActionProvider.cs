/*
 * Describes what an IF-then-else function can be set to and converts those choices to and from the
 * stored record. GetPossibleActions offers two actions, switch value and timer value, whose
 * allowed values depend on the view and the level filters. GetPossibleConditions offers one
 * condition, on switch value, whose operators come from an attribute on the enum member. SetValue
 * writes a chosen Level or Level pair into the record's Lvl and OppositLvl, and GetValue reads it
 * back. When OppositLvl is set, GetValue returns a pair; otherwise it returns a single Level. The
 * GetTextFor methods turn actions, conditions and values into translated text.
 */
using System;
using System.Collections.Generic;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    class IFThenElseActionProvider : IActionProvider
    {

        public Functions Function => Functions.IFThenElse;



        /// <summary>
        /// Builds a new array on each call with exactly two entries, SwitchValueIs and then
        /// TimerValueIs. Each entry carries an empty dictionary of additional properties.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(
            TTDevice device, 
            Views view,
            LevelFilters levelFilters,
            DoipTable doip)
        {
            return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[]
            {
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                        Actions.SwitchValueIs,
                        GetPossbleValues(Actions.SwitchValueIs, view, levelFilters),
                        new Dictionary<AdditionalProperties, IPossibleValues>()
                        ),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                        Actions.TimerValueIs,
                        GetPossbleValues(Actions.TimerValueIs, view, levelFilters),
                        new Dictionary<AdditionalProperties, IPossibleValues>()
                        )
            };
        }

        private IPossibleValues GetPossbleValues(Actions action, Views view, LevelFilters levelFilters)
        {
            switch (action)
            {
                case Actions.TimerValueIs:
                    // The timer action offers only one value, TimerIsOn.
                    return new SinglePossibleValue<Level>(Level.TimerIsOn);
                case Actions.SwitchValueIs:
                    // Pairs are offered only in the Advanced view. Without the RollerRoller flag,
                    // both (ON, OFF) and (OFF, OFF) are allowed; with the flag, only (ON, OFF) is.
                    // Any other view offers the plain levels ON and OFF.
                    if (view == Views.Advanced && 
                        !levelFilters.HasFlag(LevelFilters.RollerRoller)
                        )
                    {
                        return new ArrayPossibleValuesT<Tuple<Level, Level>>(
                            new Tuple<Level, Level>( Level.ON, Level.OFF ),
                            new Tuple<Level, Level>( Level.OFF, Level.OFF )
                            );
                    }else if(view == Views.Advanced)
                    {
                        return new ArrayPossibleValuesT<Tuple<Level, Level>>(
                                new Tuple<Level, Level>(Level.ON, Level.OFF )
                                );
                    }
                    else
                    {
                        return new ArrayPossibleValuesT<Level>(
                            Level.ON, Level.OFF); 
                    }
                default:
                    throw new NotImplementedException("");
            }
        }


        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[]
            {
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(
                        ConditionPropertie.SwitchValue,
                        GetPossbleValues(ConditionPropertie.SwitchValue),
                        GetPossibleOperators(ConditionPropertie.SwitchValue)
                        )
            };
        }

        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
        {
            // The allowed operators are not listed here. They are read from the
            // PossibleConditionalOperatorsAttribute placed on the ConditionPropertie member, so
            // changing that attribute changes what this returns.
            var attr = condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>();

            return new ArrayPossibleValuesT<ConditionalOperator>(
                attr.RequiredOperators
                );
        }

        private IPossibleValues GetPossbleValues(ConditionPropertie action)
        {
            if(action == ConditionPropertie.SwitchValue)
            {
                return new ArrayPossibleValuesT<Level>(
                    Level.ON, Level.OFF);
            }
            throw new NotImplementedException("");
        }


        public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation)
        {
            // The wording is chosen by the device's own function code, cast to Functions, rather
            // than by this provider's Function property.
            return action.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation)
        {
            return condition.GetResourceString(translation, (Functions)device.Fnc);
        }


        public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is Level)
            {
                var level = (Level) value;
              return level.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }
            if (value is Tuple<Level, Level>)
            {
                var tuple = (Tuple<Level, Level>)value;
                // A pair is shown as two translated levels joined by " / ". For example, (ON, OFF)
                // becomes the ON text, then " / ", then the OFF text, both translated with the
                // same action and device address.
                return $"{tuple.Item1.GetResourceString(translation, (Functions)device.Fnc, action, device.Address)} / {tuple.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address)}" ;
            }

            return value.ToString();

        }

        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is Level)
            {
                var level = (Level)value;
                // Condition levels are translated with Actions.HardStop as the action context.
                return level.GetResourceString(translation, (Functions)device.Fnc, Actions.HardStop, device.Address);
            }
            return value.ToString();
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new NotImplementedException();
        }

        public object GetValue(TTFncSet fncSel)
        {
            // Whether a pair or a single level comes back depends only on OppositLvl being
            // non-null, not on its contents. Only the first element is read.
            if(fncSel.OppositLvl != null)
            {
                // this is for the 254
                if (fncSel.OppositLvl[0] == 254) fncSel.OppositLvl[0] = 0;
                return new Tuple<Level, Level>( (Level)fncSel.Lvl, (Level)fncSel.OppositLvl[0]);
            }
            return (Level)fncSel.Lvl;
        }

        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }

        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            // The NoPossibleValues sentinel is matched by reference. When it arrives, the record
            // is left unchanged.
            if (ReferenceEquals(value, NoPossibleValues.Instance))
                return;

            if(value is Level)
            {
                var lvl = (Level)value;
                fncSel.Lvl = (byte)lvl;
                // In the Advanced view a single level still gets a zeroed one-byte OppositLvl. A
                // later GetValue then returns the pair (lvl, (Level)0) rather than a lone Level.
                if(view == Views.Advanced) fncSel.OppositLvl = new byte[1];
            }
            else if(value is Tuple<Level, Level>)
            {
                var tuple = (Tuple<Level, Level>)value;
                fncSel.Lvl = (byte)tuple.Item1;
                // Any existing OppositLvl array is replaced with a new one-element array holding
                // the second level.
                fncSel.OppositLvl = new byte[] { (byte)tuple.Item2 };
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
