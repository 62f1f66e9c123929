/*
 * Describes the alarm-sounding function to an action and condition editor. It offers two actions
 * and one condition with their allowed level values, and turns chosen values into translated text.
 * It also moves values into and out of a TTFncSet, where a second level lives in the first byte of
 * OppositLvl. GetValue and SetValue mirror each other: a set OppositLvl means the value is read as
 * a pair of levels, and a missing one means a single Level.
 */
using System;
using System.Collections.Generic;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    class AlarmActionProvider : IActionProvider
    {
        /// <summary>
        /// Fixed key for this provider: it always reports AlarmSounding.
        /// </summary>
        public Functions Function
        {
            get { return Functions.AlarmSounding; }
        }

        /// <summary>
        /// Builds two entries, SetAlarmLevelAndTime first and then SetAlarmLevel, each with an
        /// empty additional-property dictionary. The device and doip arguments are not read, so the
        /// result depends only on view and levelFilter.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilter, DoipTable doip)
        {
            return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] { new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.SetAlarmLevelAndTime, GetPossbleValues(Actions.SetAlarmLevelAndTime, view, levelFilter), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.SetAlarmLevel, GetPossbleValues(Actions.SetAlarmLevel, view, levelFilter), new Dictionary<AdditionalProperties, IPossibleValues>()),};
        }

        /// <summary>
        /// Picks the allowed values per action. For example, DoipPanel without DisplayOnly gives
        /// the pairs (255,0) and (0,0), DoipPanel with DisplayOnly gives only (255,0), and any
        /// other view gives plain levels 255 and 0 rather than pairs.
        /// </summary>
        private IPossibleValues GetPossbleValues(Actions action, Views view, LevelFilters levelFilter)
        {
            switch (action)
            {
                case Actions.SetAlarmLevel:
                    // SetAlarmLevel ignores view and filter and offers one fixed value.
                    return new SinglePossibleValue<Level>(Level.AlarmInitialStateOn);
                case Actions.SetAlarmLevelAndTime:
                    // This test must come before the plain DoipPanel branch, which then only
                    // catches panels filtered to DisplayOnly.
                    if (view == Views.DoipPanel && !levelFilter.HasFlag(LevelFilters.DisplayOnly))
                    {
                        return new ArrayPossibleValuesT<Tuple<Level, Level>>(
                            new Tuple<Level, Level>((Level)255, 0), new Tuple<Level, Level>(0, 0)
                        );
                    }
                    else if (view == Views.DoipPanel)
                    {
                        return new ArrayPossibleValuesT<Tuple<Level, Level>>(
                           new Tuple<Level, Level>((Level)255, 0)
                       );
                    }
                    //normale recall en uit (OC)
                    return new ArrayPossibleValuesT<Level>((Level)255, 0);
                // Any action other than these two throws.
                default:
                    throw new NotImplementedException("");
            }
        }

        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            // Exactly one condition is offered. Its values come from the ConditionPropertie
            // overload and its operators from the enum attribute.
            return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] { new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(
                ConditionPropertie.AlarmLevelOrTime, GetPossbleValues(ConditionPropertie.AlarmLevelOrTime), GetPossibleOperators(ConditionPropertie.AlarmLevelOrTime)) };
        }
        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
        {
            // The operator list is read from the PossibleConditionalOperatorsAttribute placed on
            // the enum member itself.
            return new ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<nbtbase.Attributes.PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }

        /// <summary>
        /// Condition values are always the plain levels 255 and 0, never pairs, even where the
        /// matching action uses pairs.
        /// </summary>
        private IPossibleValues GetPossbleValues(ConditionPropertie action)
        {
            if (action == ConditionPropertie.AlarmLevelOrTime)
            {
                return new ArrayPossibleValuesT<Level>((Level)255, 0);
            }
            throw new NotImplementedException("");
        }

        public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation)
        {
            // The text depends on the action and on the device's Fnc byte cast to Functions.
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
                var value2 = (Level)value;
                // Level texts are also keyed by the action and the device address, so the same
                // level can read differently per device.
                return value2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }
            if (value is Tuple<Level, Level>)
            {
                var value2 = ((Tuple<Level, Level>)value);
                // A pair is shown as both translated levels joined by " / ".
                return value2.Item1.GetResourceString(translation, (Functions)device.Fnc, action, device.Address) + " / " + ((Tuple<Level, Level>)value).Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }
            // Any other value falls back to its own ToString.
            return value.ToString();  
        }

        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            // Condition values are not translated.
            return value.ToString();
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// A non-null OppositLvl yields a pair from Lvl and its first byte, and a null one yields a
        /// single Level. For example, Lvl 255 with OppositLvl [254] returns (255,0).
        /// </summary>
        public object GetValue(TTFncSet fncSel)
        {
            if (fncSel.OppositLvl != null)
            {
                // Expects at least one byte. A stored 254 is rewritten to 0 inside fncSel itself,
                // so reading also changes the object.
                if (fncSel.OppositLvl[0] == 254)
                {
                    fncSel.OppositLvl[0] = 0;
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

        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            // The NoPossibleValues sentinel is matched by reference and leaves fncSel untouched.
            if (value == NoPossibleValues.Instance)
            {
                return;
            }
            if (value is Level)
            {
                var value2 = (Level)value;
                fncSel.Lvl = (byte)value2;
                // On the panel a single Level also gets a one-byte OppositLvl of 0, so a later
                // GetValue returns the pair (level, 0) instead of a Level.
                if (view == Views.DoipPanel)
                {
                    fncSel.OppositLvl = new byte[1];
                }
            }
            else if (value is Tuple<Level, Level>)
            {
                fncSel.Lvl = (byte)((Tuple<Level, Level>)value).Item1;
                // A pair replaces OppositLvl with a new one-byte array holding the second level.
                fncSel.OppositLvl = new byte[] { (byte)((Tuple<Level, Level>)value).Item2 };
            }
            else
            {
                // Values that are neither a Level nor a pair of levels throw.
                throw new NotImplementedException();
            }
        }

        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }
    }
}
