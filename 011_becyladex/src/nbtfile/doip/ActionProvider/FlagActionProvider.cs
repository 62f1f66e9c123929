/*
 * Describes, for the flag function, which actions, values and conditions an editor may offer,
 * turns chosen values into translated text, and moves values between a TTFncSet and its object
 * form. GetPossibleActions and GetPossibleConditions build their lists through the private
 * GetPossbleValues overloads and GetPossibleOperators. A value is either a single Level or a pair
 * of Levels. GetValue builds the pair from Lvl and the first OppositLvl byte, SetValue writes it
 * back in the same shape, and GetTextForValue renders either shape.
 */
using System;
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.Extensions;
using System.Windows.Forms;
using be.cyladex.nbtfile.doip.ActionProvider;
using be.cyladex.nbtbase.Attributes;


namespace be.cyladex.nbtfile.doip.ActionProvider
{
    internal class FlagActionProvider : IActionProvider
    {
        public Functions Function => Functions.Flag;

        /// <summary>
        /// Offers Set and Action3. Neither has additional properties, so each carries an empty
        /// dictionary; device and doip are not read here.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
            return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[]
            {
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.Set, GetPossbleValues(Actions.Set, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.Action3, GetPossbleValues(Actions.Action3, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),

            };
        }

        /// <summary>
        /// Action3 always yields the single Level.Pulse, while Set depends on the view and on
        /// whether the Invalid flag is set in levelFilters.
        /// </summary>
        private IPossibleValues GetPossbleValues(Actions action, Views view, LevelFilters levelFilters)
        {
            switch (action)
            {
                case Actions.Action3:
                    return new SinglePossibleValue<Level>(Level.Pulse);
                case Actions.Set:
                    // In Control view a Set value is a pair of level and opposite level; all four
                    // combinations of One and Zero are offered when the Invalid flag is not set.
                    if (view == Views.Control && ! levelFilters.HasFlag(LevelFilters.Invalid))
                    {
                        return new PossibleValueProvider.ArrayPossibleValuesT<Tuple<Level, Level>>(
                            new Tuple<Level, Level>(Level.One, Level.Zero), 
                            new Tuple<Level, Level>(Level.Zero,Level.Zero), 
                            new Tuple<Level, Level>(Level.Zero, Level.One),
                            new Tuple<Level, Level>(Level.One, Level.One));
                    }else if(view == Views.Control)
                    {
                        // With the Invalid flag set, Control view offers only the pair (One,
                        // Zero).
                        return new PossibleValueProvider.ArrayPossibleValuesT<Tuple<Level, Level>>(new Tuple<Level, Level>(Level.One, Level.Zero));
                    }
                    else
                    {
                        // Outside Control view, Set takes a plain Level, One or Zero, with no
                        // opposite level.
                        return new PossibleValueProvider.ArrayPossibleValuesT<Level>(Level.One, Level.Zero);
                    }

            }
            // Any action other than Set or Action3 falls out of the switch to this exception.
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
            // The operators are not fixed here; they are read from the
            // PossibleConditionalOperatorsAttribute placed on the ConditionPropertie member.
            return new PossibleValueProvider.ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }

        /// <summary>
        /// Only ConditionPropertie.Value is supported, and it compares against a plain Level, One
        /// or Zero, never a pair.
        /// </summary>
        private IPossibleValues GetPossbleValues(ConditionPropertie action)
        {
            if(action == ConditionPropertie.Value)
            {
                return new PossibleValueProvider.ArrayPossibleValuesT<Level>(Level.One, Level.Zero);
            }
            throw new NotImplementedException("");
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
            if(value is Level)
            {
                Level l = (Level)value;
                return l.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }
            // A pair is shown as both translated levels joined by a slash: (One, Zero) gives the
            // text for One, then " / ", then the text for Zero.
            Tuple<Level, Level> lt = value as Tuple<Level, Level>;
            if(lt != null)
            {
                return lt.Item1.GetResourceString(translation, (Functions)device.Fnc, action, device.Address) + " / " + lt.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }
            // Any other type falls back to ToString.
            return value.ToString();
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new NotImplementedException();
        }

        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is Level)
            {
                Level l = (Level)value;
                // No action is passed in for conditions, so Actions.ChangeFlags is used as the
                // action context for translation.
                return l.GetResourceString(translation, (Functions)device.Fnc, Actions.ChangeFlags, device.Address);
            }
            return value.ToString();
        }

        /// <summary>
        /// Returns a pair when OppositLvl is present, otherwise a single Level; only the first
        /// OppositLvl byte is read.
        /// </summary>
        public object GetValue(TTFncSet fncSel)
        {
            if(fncSel.OppositLvl != null)
            {
                // A stored 254 is rewritten to 0 in place, so this read also changes fncSel, and
                // the returned pair then carries 0 as its opposite level.
                if(fncSel.OppositLvl[0] == 254)
                {
                    fncSel.OppositLvl[0] = 0;
                }
                return new Tuple<Level, Level>((Level)fncSel.Lvl, (Level)fncSel.OppositLvl[0]);
            }else
            {
                return (Level)fncSel.Lvl;
            }
        }

        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Writes a value from the offered lists back into fncSel. NoPossibleValues.Instance leaves
        /// fncSel untouched, and any type other than Level or a Level pair throws.
        /// </summary>
        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            if(value == NoPossibleValues.Instance)
            {
                return;
            }
            if (value is Level)
            {
                Level l = (Level)value;
                fncSel.Lvl = (byte)l;
                if(view == Views.Control)
                {
                    // In Control view a plain Level still gets an opposite level: new byte[1]
                    // holds a single 0, so GetValue later returns the pair (l, (Level)0). In other
                    // views OppositLvl is left as it was.
                    fncSel.OppositLvl = new byte[1];
                }
                
            }
            else if (value is Tuple<Level, Level>)
            {
                // A pair splits into Lvl and a one-byte OppositLvl, the shape GetValue reads back.
                var lt = (Tuple<Level, Level>)value;
                fncSel.Lvl = (byte)lt.Item1;
                fncSel.OppositLvl = new byte[] { (byte)lt.Item2 };
            }
            else
                throw new NotImplementedException();
            
        }

        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }

    }

}
