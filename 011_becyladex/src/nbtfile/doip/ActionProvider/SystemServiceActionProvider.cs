/*
 * Describes the system service function to an action and condition editor. It offers four actions:
 * On, Status and two stop-fading actions. Their allowed values come from a private
 * GetPossbleValues that switches on action, view and level filter, and a Status condition takes UP
 * or DOWN. Values travel as a single Level or a pair of Levels. SetValue stores them in the Lvl
 * and OppositLvl bytes of a TTFncSet, GetValue rebuilds the same shape from those bytes, and the
 * GetTextForValue overloads translate either shape.
 */
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;
using System;
using System.Collections.Generic;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    class SystemServiceActionProvider : IActionProvider
    {
        public Functions Function => Functions.SystemService;

        /// <summary>
        /// Returns On, Status and both stop-fading actions in that order, each with an empty
        /// additional-property dictionary; device and doip are not read.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
            return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[]
            {
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.On,
                    GetPossbleValues(Actions.On, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>() ),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.Status
                    , GetPossbleValues(Actions.Status, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>() ),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.StopFadingToStatusFromThisAddress
                    , GetPossbleValues(Actions.StopFadingToStatusFromThisAddress, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>() ),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.StopFadingToStatusFromOtherAddress
                    , GetPossbleValues(Actions.StopFadingToStatusFromOtherAddress, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>() ),
            };
        }

        /// <summary>
        /// For On, unfiltered Advanced view offers the pairs (UP, DOWN) and (OFF, OFF); with
        /// DontAddUpDownStop set only (UP, DOWN) remains; outside Advanced view the filter is
        /// ignored and single UP or DOWN levels are offered.
        /// </summary>
        private IPossibleValues GetPossbleValues(Actions action, Views view, LevelFilters levelFilters)
        {
            switch (action)
            {
                case Actions.Status:
                    // Status has a single preset value, cast to Level unchanged, so no choice is
                    // presented for it.
                    return new SinglePossibleValue<Level>((Level)103);
                case Actions.On:
                    if (view == Views.Advanced && !levelFilters.HasFlag(LevelFilters.DontAddUpDownStop))
                    {
                        return new ArrayPossibleValuesT<Tuple<Level, Level>>(new Tuple<Level, Level>[]
                        {
                        new Tuple<Level, Level>(Level.UP, Level.DOWN),
                        new Tuple<Level, Level>(Level.OFF, Level.OFF)
                        });
                    }
                    else if (view == Views.Advanced)
                    {
                        return new ArrayPossibleValuesT<Tuple<Level, Level>>(new Tuple<Level, Level>[]
                        {
                        new Tuple<Level, Level>(Level.UP, Level.DOWN),
                        });
                    }
                    else
                    {
                        return new ArrayPossibleValuesT<Level>(new[] {Level.UP, Level.DOWN });
                    }
                case Actions.StopFadingToStatusFromThisAddress:
                case Actions.StopFadingToStatusFromOtherAddress:
                    // Both stop-fading actions share one fixed preset value, so nothing is chosen
                    // for them, and SetValue stores it as a single Level.
                    return new SinglePossibleValue<Level>((Level)251);
            }

            throw new NotImplementedException("");
        }

        /// <summary>
        /// The only condition is Status, limited to UP or DOWN, with operators taken from the
        /// attribute on that ConditionPropertie member; device is not read.
        /// </summary>
        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[]
            {
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.Status,
                    GetPossbleValues(ConditionPropertie.Status), GetPossibleOperators(ConditionPropertie.Status))
            };
        }

        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
        {
            // Changing which operators a condition allows means changing the
            // PossibleConditionalOperatorsAttribute on the enum member, not this method.
            return new ArrayPossibleValuesT<ConditionalOperator>
                (condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }

        private IPossibleValues GetPossbleValues(ConditionPropertie action)
        {
            switch (action)
            {
                case ConditionPropertie.Status:
                    return new ArrayPossibleValuesT<Level>(new[] { Level.UP, Level.DOWN });
            }

            throw new NotImplementedException("");
        }

        public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation)
        {
            return action.GetResourceString(translation, device.Fnc);
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation)
        {
            return condition.GetResourceString(translation, device.Fnc);
        }

        /// <summary>
        /// A single Level is translated with the action and the device address; a pair is
        /// translated item by item and joined with " / ", so (UP, DOWN) gives the UP text, " / ",
        /// then the DOWN text; other objects use ToString.
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is Level lvl)
            {
                return lvl.GetResourceString(translation, device.Fnc, action, device.Address);
            }
            else if (value is Tuple<Level, Level> lvls)
            {
                return lvls.Item1.GetResourceString(translation, device.Fnc, action, device.Address) + 
                    " / " + lvls.Item2.GetResourceString(translation, device.Fnc, action, device.Address);
            }
            return value.ToString();
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new NotImplementedException();
        }

        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is Level lvl)
            {
                // Condition values use Actions.FormatStrStatus as the translation context,
                // whichever condition is passed.
                return lvl.GetResourceString(translation, device.Fnc, Actions.FormatStrStatus, device.Address);
            }
            return value.ToString();
        }

        /// <summary>
        /// Mirrors SetValue: a present OppositLvl makes the result a pair of Lvl and OppositLvl[0],
        /// for example Lvl UP with OppositLvl {DOWN} gives (UP, DOWN); otherwise Lvl alone is
        /// returned as a Level.
        /// </summary>
        public object GetValue(TTFncSet fncSel)
        {
            if (fncSel.OppositLvl != null)
            {
                // A stored T_D_Only is replaced by OFF in the record itself before the pair is
                // built, so calling GetValue can alter fncSel.
                if (fncSel.OppositLvl[0] == (byte)Level.T_D_Only)
                {
                    fncSel.OppositLvl[0] = (byte)Level.OFF;
                }

                return new Tuple<Level, Level>((Level)fncSel.Lvl, (Level)fncSel.OppositLvl[0]);
            }

            return (Level)fncSel.Lvl;
        }

        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns early for the NoPossibleValues singleton (a reference comparison); a Level sets
        /// Lvl, and a pair sets Lvl and a fresh one-element OppositLvl from its two items.
        /// </summary>
        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            if (value == NoPossibleValues.Instance) { return; }

            if (value is Level lvl)
            {
                fncSel.Lvl = (byte)lvl;
                // In Advanced view a single Level also resets OppositLvl to {0}, making GetValue
                // return a pair with (Level)0 second; other views leave any earlier OppositLvl in
                // place.
                if (view == Views.Advanced)
                {
                    fncSel.OppositLvl = new byte[1] { 0x00 };
                }
            }
            else if (value is Tuple<Level, Level> lvls)
            {
                fncSel.Lvl = (byte)lvls.Item1;
                fncSel.OppositLvl = new[] { (byte)lvls.Item2 };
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
