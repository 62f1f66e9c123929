/*
 * Describes the relay function to an action and condition editor. GetPossibleActions offers On and
 * Status, and the private GetPossbleValues builds each action's allowed values for the current
 * view and level filter; a condition on Status is offered with ON or OFF. A chosen value is either
 * a single Level or a pair of Levels. SetValue writes it into the Lvl and OppositLvl bytes of a
 * TTFncSet, GetValue reads it back in the same shape, and the GetTextForValue overloads turn
 * either shape into translated text.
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
    class RelayActionProvider : IActionProvider
    {
        public Functions Function => Functions.Relay;

        /// <summary>
        /// Builds two entries, On then Status, each with an empty additional-property dictionary;
        /// device and doip are not read, so the result depends only on view and levelFilters.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
            return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[]
            {
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.On,
                    GetPossbleValues(Actions.On, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>() ),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.Status
                    , GetPossbleValues(Actions.Status, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>() ),
            };
        }

        /// <summary>
        /// Status has one fixed value, while On has either single levels or level pairs depending
        /// on view and filter.
        /// </summary>
        private IPossibleValues GetPossbleValues(Actions action, Views view, LevelFilters levelFilters)
        {
            switch (action)
            {
                case Actions.Status:
                    // Status carries exactly one preset value, so there is nothing to pick; the
                    // number is cast to Level as it stands.
                    return new SinglePossibleValue<Level>((Level)103);
                case Actions.On:
                    // Unfiltered Advanced view offers four pairs: On/Off, Off/Off, Off/On and
                    // On/On; with DontAddUpDownStop only On/Off and On/On remain.
                    if (view == Views.Advanced && !levelFilters.HasFlag(LevelFilters.DontAddUpDownStop))
                    {
                        return new ArrayPossibleValuesT<Tuple<Level, Level>>(new Tuple<Level, Level>[]
                        {
                        new Tuple<Level, Level>(Level.ON, Level.OFF),

                        new Tuple<Level, Level>(Level.OFF, Level.OFF),
                        new Tuple<Level, Level>(Level.OFF, Level.ON),
                        new Tuple<Level, Level>(Level.ON, Level.ON)
                        });
                    }
                    else if (view == Views.Advanced)
                    {
                        return new ArrayPossibleValuesT<Tuple<Level, Level>>(new Tuple<Level, Level>[]
                        {
                        new Tuple<Level, Level>(Level.ON, Level.OFF),
                        new Tuple<Level, Level>(Level.ON, Level.ON)
                        });
                    }
                    else
                    {
                        // Outside Advanced view levelFilters is not consulted, and ON and OFF are
                        // offered as single Level values rather than pairs.
                        return new ArrayPossibleValuesT<Level>(new[] { Level.ON, Level.OFF });
                    }
            }

            throw new NotImplementedException("");
        }

        /// <summary>
        /// Offers one condition, Status, with the values ON or OFF; its operators are read from the
        /// PossibleConditionalOperatorsAttribute on that enum member, and device is not read.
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
            return new ArrayPossibleValuesT<ConditionalOperator>
                (condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }

        private IPossibleValues GetPossbleValues(ConditionPropertie action)
        {
            switch (action)
            {
                case ConditionPropertie.Status:
                    return new ArrayPossibleValuesT<Level>(new[] { Level.ON, Level.OFF });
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
        /// Renders both value shapes built above: a single Level is translated with the action and
        /// the device address, and a pair becomes two translated levels joined by " / ", so (ON,
        /// OFF) gives the ON text, " / ", then the OFF text; any other object falls back to
        /// ToString.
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
                // Every condition value is translated with Actions.FormatStrStatus as its action
                // context rather than with the condition passed in.
                return lvl.GetResourceString(translation, device.Fnc, Actions.FormatStrStatus, device.Address);
            }
            return value.ToString();
        }

        /// <summary>
        /// Reads back what SetValue stored: when OppositLvl is set, its first byte becomes the
        /// second item of a pair, so Lvl ON with OppositLvl {OFF} yields (ON, OFF); without it a
        /// single Level is returned.
        /// </summary>
        public object GetValue(TTFncSet fncSel)
        {
            if (fncSel.OppositLvl != null)
            {
                // A T_D_Only byte is overwritten with OFF inside fncSel itself, so this read
                // changes the record as well as the returned pair.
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
        /// The NoPossibleValues singleton is compared by reference and leaves fncSel untouched; a
        /// Level fills Lvl, and a pair fills Lvl plus a one-byte OppositLvl.
        /// </summary>
        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            if (value == NoPossibleValues.Instance) { return; }

            if (value is Level lvl)
            {
                fncSel.Lvl = (byte)lvl;
                // In Advanced view a single level still gets a one-byte OppositLvl of zero, so a
                // later GetValue returns a pair whose second item is (Level)0; in other views any
                // existing OppositLvl is kept as it was.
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
