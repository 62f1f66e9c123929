/*
 * Plays the same role for the general mood function. It offers a single action, Set, lists its
 * values and conditions, renders values as translated text, and copies values between a TTFncSet
 * and a Level or a Level pair. The only pair offered puts Level.NA as the opposite of One.
 * GetValue and SetValue likewise fill the opposite level with NA, so the value list and the stored
 * form stay consistent.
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
    internal class GeneralMoodActionProvider : IActionProvider
    {
        public Functions Function => Functions.GeneralMood;

        /// <summary>
        /// Only Set is offered, with no additional properties; view is the only argument that
        /// changes the result.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters level, DoipTable doip)
        {
            return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[]
            {
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.Set, GetPossbleValues(Actions.Set, view), new Dictionary<AdditionalProperties, IPossibleValues>()),
            };
        }

        private IPossibleValues GetPossbleValues(Actions action, Views view)
        {
            if (action == Actions.Set)
            {
                if (view == Views.Control)
                {
                    // In Control view the single choice is the pair (One, NA).
                    return new PossibleValueProvider.ArrayPossibleValuesT<Tuple<Level, Level>>(new Tuple<Level, Level>(Level.One, Level.NA));
                }
                else
                {
                    // Other views offer just Level.One, with no opposite level.
                    return new PossibleValueProvider.ArrayPossibleValuesT<Level>(Level.One);
                }

            }
            // Any action other than Set ends here.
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
            // The operators come from the PossibleConditionalOperatorsAttribute placed on the
            // ConditionPropertie member.
            return new PossibleValueProvider.ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }

        /// <summary>
        /// Conditions accept One or Zero, even though Set only offers One.
        /// </summary>
        private IPossibleValues GetPossbleValues(ConditionPropertie action)
        {
            if (action == ConditionPropertie.Value)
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
            if (value is Level)
            {
                Level l = (Level)value;
                return l.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }
            Tuple<Level, Level> lt = value as Tuple<Level, Level>;
            if (lt != null)
            {
                // A pair is shown as two translated levels joined by a slash: (One, NA) gives the
                // text for One, then " / ", then the text for NA.
                return lt.Item1.GetResourceString(translation, (Functions)device.Fnc, action, device.Address) + " / " + lt.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }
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
                // Conditions carry no action, so Actions.ChangeFlags is used as the translation
                // context.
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
            if (fncSel.OppositLvl != null)
            {
                if (fncSel.OppositLvl[0] == 254)
                {
                    // A stored 254 is replaced in place with the NA byte, so fncSel itself changes
                    // and later reads see NA directly.
                    fncSel.OppositLvl[0] = (byte)Level.NA;
                }
                return new Tuple<Level, Level>((Level)fncSel.Lvl, (Level)fncSel.OppositLvl[0]);
            }
            else
            {
                return (Level)fncSel.Lvl;
            }
        }

        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// NoPossibleValues.Instance leaves fncSel untouched, and any type other than Level or a
        /// Level pair throws.
        /// </summary>
        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            if (value == NoPossibleValues.Instance)
            {
                return;
            }
            if (value is Level)
            {
                Level l = (Level)value;
                fncSel.Lvl = (byte)l;
                if (view == Views.Control)
                {
                    // In Control view a plain Level gets NA as its opposite level, so the next
                    // GetValue returns (l, NA), matching the pair offered for that view. In other
                    // views OppositLvl is left as it was.
                    fncSel.OppositLvl = new byte[] { (byte)Level.NA };
                }

            }
            else if (value is Tuple<Level, Level>)
            {
                // A pair splits into Lvl and a one-byte OppositLvl, which GetValue reads back as
                // the same pair.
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
