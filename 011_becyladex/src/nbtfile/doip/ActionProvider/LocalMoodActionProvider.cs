/*
 * Describes the choices a mood-type device offers to the action editor and converts between those
 * choices and the stored level bytes of a TTFncSet. GetPossibleActions lists six actions. Each is
 * paired with the values GetPossbleValues returns for the current view and level filters, and with
 * an empty additional-property map. GetTextForValue renders a Level or a pair of Levels through
 * the translation service. GetValue and SetValue translate between those objects and the Lvl and
 * OppositLvl fields: a pair is stored as Lvl plus a one-element OppositLvl array, and a plain
 * level mainly uses Lvl.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;
using be.cyladex.nbtfile.doip.Extensions;
using System;
using System.Collections.Generic;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    public class LocalMoodActionProvider : IActionProvider
    {
        public Functions Function => Functions.LocalMood;

        /// <summary>
        /// The device and doip table are not consulted; only the view and level filters change the
        /// offered values, and every action gets its own new empty additional-property dictionary.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
            return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[]
            {
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.LocalMood, GetPossbleValues(Actions.LocalMood, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.AddEventGroup, GetPossbleValues(Actions.AddEventGroup, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.RemoveEventGroup, GetPossbleValues(Actions.RemoveEventGroup, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.Disimmu, GetPossbleValues(Actions.Disimmu, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.Immuni, GetPossbleValues(Actions.Immuni, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.TuneMoodEventGroups, GetPossbleValues(Actions.TuneMoodEventGroups, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
            };
        }

        private IPossibleValues GetPossbleValues(Actions action, Views view, LevelFilters levelFilters)
        {
            switch (action)
            {
                case Actions.AddEventGroup:
                    return new SinglePossibleValue<Level>(Level.TOGGLE_STATE);
                case Actions.LocalMood:
                    // Only the LocalMood action depends on the view. The Room view without the
                    // Scenario filter offers the pairs (Top, ETB) and (Min, ETB), the Room view
                    // with that filter offers only (Top, ETB), and any other view offers the
                    // single levels Top and Min.
                    if (view == Views.Room && !levelFilters.HasFlag(LevelFilters.Scenario))
                        return new ArrayPossibleValuesT<Tuple<Level, Level>>(
                            new Tuple<Level, Level>(Level.Top, Level.ETB),
                            new Tuple<Level, Level>(Level.Min, Level.ETB)
                        );
                    else
                        if (view == Views.Room)
                        return new ArrayPossibleValuesT<Tuple<Level, Level>>(
                            new Tuple<Level, Level>(Level.Top, Level.ETB)
                        );
                    return new ArrayPossibleValuesT<Level>(Level.Top, Level.Min);
                // These four actions carry no value, so the shared NoPossibleValues instance is
                // returned, which SetValue later treats as a no-op.
                case Actions.RemoveEventGroup:
                case Actions.TuneMoodEventGroups:
                case Actions.Disimmu:
                case Actions.Immuni:
                    return NoPossibleValues.Instance;

            }

            // Any action not listed in the switch ends here with an exception.
            throw new NotImplementedException("");
        }

        /// <summary>
        /// Only the mood level can be used as a condition; its values are Top and Min, and its
        /// operators come from an attribute on the enum member.
        /// </summary>
        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[]
            {
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>
                (
                    ConditionPropertie.MoodLevel,
                    GetPossbleValues(ConditionPropertie.MoodLevel),
                    GetPossibleOperators(ConditionPropertie.MoodLevel)
                ),

            };

        }

        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
        {
            // The allowed operators are read from the PossibleConditionalOperatorsAttribute
            // attached to the condition enum member.
            return new ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }

        private IPossibleValues GetPossbleValues(ConditionPropertie action)
        {
            if (action == ConditionPropertie.MoodLevel)
            {
                return new ArrayPossibleValuesT<Level>(Level.Top, Level.Min);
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
            // A single level is translated using the device function, the action and the device
            // address.
            if (value is Level level)
            {
                return level.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }
            else if (value is Tuple<Level, Level> levels)
            {
                // A pair is shown as two translated texts joined by " / ", and the first part
                // always comes from Item1.
                var retval = levels.Item1.GetResourceString(translation, (Functions)device.Fnc, action, device.Address) + " / ";
                // For a TTLocalMood, an ETB second level is not translated directly: if its
                // supported operations include OpOn, the Min text is shown, otherwise the Command
                // text. For example, (Top, ETB) on such a device with OpOn reads as the Top text,
                // then " / ", then the Min text.
                if (levels.Item2 == Level.ETB)
                {
                    if (device is TTLocalMood local)
                    {
                        retval += local.SupportedOperations.HasFlag(DeviceSupportedOperationsType.OpOn)
                            ? Level.Min.GetResourceString(translation, (Functions)device.Fnc, action, device.Address)
                            : Level.Command.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
                        return retval;
                    }
                    else
                    {
                        // Devices that are not TTLocalMood translate ETB like any other level.
                        return retval + levels.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
                    }
                }
                return retval + levels.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);

            }
            // Values that are neither a Level nor a pair of Levels fall back to their own ToString
            // text.
            return value.ToString();
        }

        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is Level level)
            {
                // Condition values are always translated as if for the MoodLevel action, whichever
                // condition is passed.
                return level.GetResourceString(translation, (Functions)device.Fnc, Actions.MoodLevel, device.Address);
            }
            return value.ToString();
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new NotImplementedException();
        }

        public object GetValue(TTFncSet fncSel)
        {
            // A non-null OppositLvl marks a stored pair, and only its first byte is read.
            if (fncSel.OppositLvl != null)
            {
                // A stored second byte of 254 is overwritten with 252 in fncSel itself before
                // being read. This read therefore also changes the set it is given, and the
                // returned pair carries 252.
                if (fncSel.OppositLvl[0] == 254)
                {
                    fncSel.OppositLvl[0] = 252;
                }
                return new Tuple<Level, Level>((Level)fncSel.Lvl, (Level)fncSel.OppositLvl[0]);
            }
            else
            {

                // Without OppositLvl, the raw Lvl byte is cast to Level, so any byte yields a
                // Level value even if no named member matches it.
                return (Level)fncSel.Lvl;
            }

        }

        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }

        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            // NoPossibleValues is compared by reference; valueless actions leave the set
            // untouched.
            if (value == NoPossibleValues.Instance)
            {
                return;
            }
            else if (value is Level level)
            {
                fncSel.Lvl = (byte)level;
                // In the Room view a single level also gets the second byte 252, so a later
                // GetValue returns the pair (level, 252) instead of a plain level. In other views
                // any existing OppositLvl is kept as it was.
                if (view == Views.Room)
                {
                    fncSel.OppositLvl = new byte[] { 252 };
                }
                return;
            }
            else if (value is Tuple<Level,Level> levels)
            {
                fncSel.Lvl = (byte)levels.Item1;
                // A new one-element array replaces OppositLvl, matching the single byte GetValue
                // reads back.
                fncSel.OppositLvl = new byte[] { (byte)levels.Item2 };
                return;
            }
            throw new NotImplementedException();
        }

        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }
    }
}
