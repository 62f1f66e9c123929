/*
 * Describes the ventilation-engine function to the action editor. It lists the actions the
 * function supports and the candidate values for each, along with a single State condition and its
 * operators. It turns those values into translated text. GetValue decodes a stored TTFncSet's Lvl
 * and OppositLvl bytes into a typed value, and SetValue writes a typed value back, so the two must
 * stay in step. Lookups for additional properties are not supported.
 */
namespace be.cyladex.nbtfile.doip.ActionProvider
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using be.cyladex.nbtbase.Attributes;
    using be.cyladex.nbtbase.Extensions;
    using be.cyladex.nbtbase.classes;
    using be.cyladex.nbtbase.constants;
    using be.cyladex.nbtbase.interfaces;

    internal partial class VentilationEngineActionProvider : IActionProvider
    {
        /// <summary>
        /// Tells callers which function this provider serves.
        /// </summary>
        public Functions Function => Functions.VentilationEngine;

        /// <summary>
        /// Builds five entries in a fixed order, each with a new value provider and an empty
        /// dictionary, meaning the action takes no additional properties. The device and doip
        /// arguments are not read, and the view and level filters are passed on but not used by the
        /// lookup.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[]
            GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
            return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[]
            {
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                    Actions.SetMixedStageAndOffMode,
                    GetPossbleValues(Actions.SetMixedStageAndOffMode, view, levelFilters),
                    new Dictionary<AdditionalProperties, IPossibleValues>()
                ),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                    Actions.SetOffMode,
                    GetPossbleValues(Actions.SetOffMode, view, levelFilters),
                    new Dictionary<AdditionalProperties, IPossibleValues>()
                ),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                    Actions.SetOnMode,
                    GetPossbleValues(Actions.SetOnMode, view, levelFilters),
                    new Dictionary<AdditionalProperties, IPossibleValues>()
                ),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                    Actions.TOGGLE_MODE_ENGINE,
                    GetPossbleValues(Actions.TOGGLE_MODE_ENGINE, view, levelFilters),
                    new Dictionary<AdditionalProperties, IPossibleValues>()
                ),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                    Actions.SetMaxMode,
                    GetPossbleValues(Actions.SetMaxMode, view, levelFilters),
                    new Dictionary<AdditionalProperties, IPossibleValues>()
                )
            };
        }

        /// <summary>
        /// Only the State condition is offered. Its values are engine modes, and its operators come
        /// from the attribute on the State enum member.
        /// </summary>
        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[]
            GetPossibleConditions(TTDevice device)
        {
            return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[]
            {
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(
                    ConditionPropertie.State,
                    GetPossbleValues(ConditionPropertie.State), GetPossibleOperators(ConditionPropertie.State))
            };
        }

        /// <summary>
        /// Reads PossibleConditionalOperatorsAttribute from the condition's enum member and offers
        /// its RequiredOperators in declared order.
        /// </summary>
        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
        {
            return new PossibleValueProvider.ArrayPossibleValuesT<ConditionalOperator>(
                condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }

        /// <summary>
        /// The device's Fnc is cast through int to Functions, so each function gets its own
        /// resource lookup.
        /// </summary>
        public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation)
        {
            return action.GetResourceString(translation, (Functions)(int)device.Fnc);
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition,
            ITranslationResourceService translation)
        {
            return condition.GetResourceString(translation, (Functions)(int)device.Fnc);
        }

        /// <summary>
        /// Tests the value's runtime type in a fixed order and translates each part with the
        /// device's function, the action and the device address. Pairs are joined with " / ". Any
        /// type not listed falls back to ToString.
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, object value,
            ITranslationResourceService translation, DoipTable doipTable)
        {
            // A toggle mode shows each part from its VentilatonEngineModePartAttribute list in
            // attribute order. For example, parts A and B give "A / B".
            if (value is ToggleVentilationMode)
            {
                var mode = (ToggleVentilationMode)value;
                return
                    mode.GetEnumAttributes<VentilatonEngineModePartAttribute>()
                        .Select(x => x.Part)
                        .Select(x => x.GetResourceString(translation, (Functions)(int)device.Fnc, action, device.Address))
                        .Aggregate((x, y) => x + " / " + y);
            }
            if (value is VentilationEngineMode)
            {
                var mode = (VentilationEngineMode)value;
                return mode.GetResourceString(translation, (Functions)(int)device.Fnc, action, device.Address);
            }
            if (value is Level)
            {
                var state = (Level)value;
                return state.GetResourceString(translation, (Functions)(int)device.Fnc, action, device.Address);
            }
            // This pair shape is what GetValue returns for SetMaxMode when an opposite level is
            // stored.
            if (value is Tuple<Level, Level>)
            {
                var tuple = value as Tuple<Level, Level>;
                var val1Text = tuple.Item1.GetResourceString(translation, (Functions)(int)device.Fnc, action, device.Address);
                var val2Text = tuple.Item2.GetResourceString(translation, (Functions)(int)device.Fnc, action, device.Address);
                
                return val1Text + " / " + val2Text;
            }
            // This pair shape is what GetValue returns for SetMixedStageAndOffMode when an
            // opposite level is stored.
            if (value is Tuple<VentilationEngineMode, VentilationEngineMode>)
            {
                var tuple = value as Tuple<VentilationEngineMode, VentilationEngineMode>;
                var val1Text = tuple.Item1.GetResourceString(translation, (Functions)(int)device.Fnc, action, device.Address);
                var val2Text = tuple.Item2.GetResourceString(translation, (Functions)(int)device.Fnc, action, device.Address);

                return val1Text + " / " + val2Text;
            }
            // This mixed pair is also accepted by SetValue, which stores the state in Lvl and the
            // level in OppositLvl.
            if (value is Tuple<VentilationState, Level>)
            {
                var tuple = value as Tuple<VentilationState, Level>;
                var val1Text = tuple.Item1.GetResourceString(translation, (Functions)(int)device.Fnc, action, device.Address);
                var val2Text = tuple.Item2.GetResourceString(translation, (Functions)(int)device.Fnc, action, device.Address);

                return val1Text + " / " + val2Text;
            }
            if (value is VentilationState)
            {
                var state = (VentilationState)value;
                return state.GetResourceString(translation, (Functions)(int)device.Fnc, action, device.Address);
            }

            // Any other value, such as a plain number, is shown as its own string form.
            return value.ToString();
        }

        /// <summary>
        /// Not supported; this provider's actions declare no additional properties, so this
        /// overload throws.
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop,
            ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Condition values are engine modes, translated with Actions.ConditionBlock as the action
        /// context. Anything else is shown through ToString.
        /// </summary>
        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value,
            ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is VentilationEngineMode)
            {
                var mode = (VentilationEngineMode)value;
                return mode.GetResourceString(translation, (Functions)(int)device.Fnc, Actions.ConditionBlock, device.Address);
            }

            return value.ToString();
        }

        /// <summary>
        /// Each action offers the value type GetValue reads back for it: the mode toggles, the
        /// engine modes for the mixed stage, the ventilation states for off and on mode, and on or
        /// off for the max mode. SetValue adds the W1200 view's opposite level itself.
        /// </summary>
        private IPossibleValues GetPossbleValues(Actions action, Views view, LevelFilters levelFilters)
        {
            switch (action)
            {
                case Actions.TOGGLE_MODE_ENGINE:
                    return new PossibleValueProvider.EnumValuesT<ToggleVentilationMode>();
                case Actions.SetMixedStageAndOffMode:
                    return new PossibleValueProvider.EnumValuesT<VentilationEngineMode>();
                case Actions.SetOffMode:
                case Actions.SetOnMode:
                    return new PossibleValueProvider.EnumValuesT<VentilationState>();
                case Actions.SetMaxMode:
                    return new PossibleValueProvider.ArrayPossibleValuesT<Level>(Level.ON, Level.OFF);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The state condition compares engine modes, the values GetTextForValue shows for it.
        /// </summary>
        private IPossibleValues GetPossbleValues(ConditionPropertie condition)
        {
            if (condition == ConditionPropertie.State)
                return new PossibleValueProvider.EnumValuesT<VentilationEngineMode>();
            throw new NotImplementedException();
        }

        /// <summary>
        /// Decodes a stored selection into the typed value that the action editor offers and that
        /// SetValue writes back. The shape of the result depends on the action and on whether
        /// OppositLvl is present.
        /// </summary>
        public object GetValue(TTFncSet fncSel)
        {
            switch (fncSel.Act)
            {
                case Actions.TOGGLE_MODE_ENGINE:
                    {
                        // Requires OppositLvl to hold at least one entry. Lvl and OppositLvl[0]
                        // are read as the first and second engine mode of the toggle.
                        VentilationEngineMode[] presets = { (VentilationEngineMode)fncSel.Lvl, (VentilationEngineMode)fncSel.OppositLvl[0] };
                        // Picks the toggle member whose part attributes, in order, equal the two
                        // stored modes. Order matters, so a stored pair (a, b) does not match a
                        // member declared as (b, a). First throws InvalidOperationException when
                        // no member matches.
                        return Enum.GetValues(typeof (ToggleVentilationMode))
                            .OfType<ToggleVentilationMode>()
                            .Where(
                                x =>
                                    x.GetEnumAttributes<VentilatonEngineModePartAttribute>()
                                        .Select(y => y.Part)
                                        .SequenceEqual(presets))
                            .First();
                    }
                default:
                    {
                        // With an opposite level stored, a mixed-stage selection reads back as a
                        // pair of engine modes.
                        if (fncSel.OppositLvl != null && fncSel.Act == Actions.SetMixedStageAndOffMode)
                        {
                            // A stored 254 is rewritten to 0 inside fncSel itself, so reading the
                            // value also changes the record.
                            if (fncSel.OppositLvl[0] == 254) fncSel.OppositLvl[0] = 0;
                            return new Tuple<VentilationEngineMode, VentilationEngineMode>((VentilationEngineMode) fncSel.Lvl,
                                (VentilationEngineMode) fncSel.OppositLvl[0]);
                        }
                        // With an opposite level stored, max mode reads back as a pair of levels.
                        if (fncSel.OppositLvl != null && fncSel.Act == Actions.SetMaxMode)
                        {
                            return new Tuple<Level, Level>((Level)fncSel.Lvl,
                                (Level)fncSel.OppositLvl[0]);
                        }
                        // Off and on mode read only Lvl as a state; any opposite level is ignored
                        // here.
                        if (fncSel.Act == Actions.SetOffMode || fncSel.Act == Actions.SetOnMode)
                        {
                            return (VentilationState) fncSel.Lvl;
                        }
                        // Reached only when OppositLvl is null, because the earlier branch handles
                        // this action when an opposite level exists.
                        if (fncSel.Act == Actions.SetMixedStageAndOffMode)
                        {
                            return (VentilationEngineMode) fncSel.Lvl;
                        }
                        // Every other case, including SetMaxMode without an opposite level, reads
                        // Lvl as a Level.
                        return (Level) fncSel.Lvl;
                    }
            }
        }

        /// <summary>
        /// Not supported, in line with the empty additional-property dictionaries.
        /// </summary>
        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Encodes a typed value into fncSel's Lvl and, for pairs and some views, OppositLvl. The
        /// type tests run in a fixed order, and the first match wins.
        /// </summary>
        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            // A reference match on the NoPossibleValues sentinel leaves fncSel untouched.
            if (value == NoPossibleValues.Instance) return;

            if (value is ToggleVentilationMode)
            {
                var mode = (ToggleVentilationMode)value;
                var parts = mode.GetEnumAttributes<VentilatonEngineModePartAttribute>();
                // The first part attribute goes to Lvl and the second to OppositLvl, which is the
                // order GetValue matches against. The mode needs at least two part attributes, or
                // Skip(1).First() throws.
                fncSel.Lvl = parts.First().GetPart();
                fncSel.OppositLvl = new[] { parts.Skip(1).First().GetPart() };
            }
            else if (value is VentilationEngineMode)
            {
                var mode = (VentilationEngineMode)value;
                fncSel.Lvl = (byte) mode;
                // In the W1200 view, a single engine mode also gets the opposite array {0}, so
                // GetValue then returns a pair whose second mode is (VentilationEngineMode)0.
                // Other views leave OppositLvl as it was.
                if (view == Views.W1200) fncSel.OppositLvl = new byte[1];
            }
            else if (value is Tuple<VentilationEngineMode, VentilationEngineMode>)
            {
                var tuple = value as Tuple<VentilationEngineMode, VentilationEngineMode>;
                fncSel.Lvl = (byte) tuple.Item1;
                fncSel.OppositLvl = new[] {(byte) tuple.Item2};
            }
            else if (value is VentilationState)
            {
                var state = (VentilationState)value;
                fncSel.Lvl = (byte) state;
                // The same W1200 rule applies here. GetValue still returns a single state for on
                // and off mode because it ignores the opposite level for those actions.
                if (view == Views.W1200) fncSel.OppositLvl = new byte[1];
            }
            else if (value is Tuple<VentilationState, VentilationState>)
            {
                var tuple = value as Tuple<VentilationState, VentilationState>;
                fncSel.Lvl = (byte)tuple.Item1;
                fncSel.OppositLvl = new[] { (byte)tuple.Item2 };
            }
            else if (value is Tuple<VentilationState, Level>)
            {
                var tuple = value as Tuple<VentilationState, Level>;
                fncSel.Lvl = (byte)tuple.Item1;
                fncSel.OppositLvl = new[] { (byte)tuple.Item2 };
            }
            else if (value is Level)
            {
                var state = (Level)value;
                // A single level writes only Lvl and leaves any existing OppositLvl in place.
                fncSel.Lvl = (byte) state;
            }
            else if (value is Tuple<Level, Level>)
            {
                var tuple = value as Tuple<Level, Level>;
                fncSel.Lvl = (byte)tuple.Item1;
                fncSel.OppositLvl = new[] { (byte)tuple.Item2 };
            }
            else
            {
                // Any other value type throws NotImplementedException.
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Not supported; this provider's actions declare no additional properties, so this
        /// overload throws.
        /// </summary>
        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }
    }
}
