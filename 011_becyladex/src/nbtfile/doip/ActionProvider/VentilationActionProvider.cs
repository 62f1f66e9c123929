/*
 * Supplies the choices, display text and stored form for ventilation actions and conditions on a
 * device function set. GetPossibleActions and GetPossibleConditions offer the kinds of value,
 * GetTextForValue turns a chosen value into translated text, and SetValue and GetValue move values
 * to and from the Lvl and OppositLvl bytes of a TTFncSet. Both directions use one encoding: a
 * toggle stores its first state part in Lvl and its second in OppositLvl[0], and a state pair
 * stores its two states the same way. A plain state or filter state uses Lvl only. GetValue tells
 * these apart by the action, then by whether OppositLvl is set, then by the condition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    public partial class VentilationActionProvider : IActionProvider
    {
        public Functions Function
        {
            get { return Functions.VENTIL; }
        }

        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(
            TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
            // Neither action takes additional properties, hence the empty dictionaries; the device
            // and doip table have no effect on the values offered.
            return new[]
            {
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.VENTIL_SET,
                        GetPossbleValues(Actions.VENTIL_SET, view, levelFilters),
                                       new Dictionary<AdditionalProperties, IPossibleValues>()),

                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.VENTIL_TOGGLE,
                        GetPossbleValues(Actions.VENTIL_TOGGLE, view, levelFilters),
                                       new Dictionary<AdditionalProperties, IPossibleValues>())
            };
        }

        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            // Each condition pairs its kind of value with the operators declared on its enum
            // member through PossibleConditionalOperatorsAttribute.
            return new[]
            {
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(
                        ConditionPropertie.ConditionalLvlVentilation,
                        GetPossbleValues(ConditionPropertie.ConditionalLvlVentilation),
                        GetPossibleOperators(ConditionPropertie.ConditionalLvlVentilation)),

                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(
                        ConditionPropertie.ConditionalEcoFilSolenoid,
                        GetPossbleValues(ConditionPropertie.ConditionalEcoFilSolenoid),
                        GetPossibleOperators(ConditionPropertie.ConditionalEcoFilSolenoid))
            };
        }

        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
        {
            // The operator list comes from the attribute on the condition's enum member, so
            // changing the allowed operators means changing that attribute.
            return new PossibleValueProvider.ArrayPossibleValuesT<ConditionalOperator>(
                    condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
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
            if (value is ToggleVentilationState)
            {
                var ventilationState = (ToggleVentilationState)value;
                // Translates each state part attribute of the toggle, in the order
                // GetEnumAttributes returns them, and joins them, so two parts give "A / B".
                // Aggregate without a seed throws on an empty sequence, so every toggle member
                // needs at least one part attribute.
                return ventilationState.GetEnumAttributes<VentilatonStatePartAttribute>().Select(x => x.Part)
                    .Select(x => x.GetResourceString(translation, (Functions)device.Fnc, action, device.Address)).Aggregate((x, y) => x + " / " + y);
            }

            if (value is VentilationState)
            {
                var ventilationState = (VentilationState) value;
                return ventilationState.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }

            var stateItem = value as Tuple<VentilationState, VentilationState>;
            if (stateItem != null)
            {
                // A pair read back by GetValue renders as the level, then the opposite level, with
                // the same separator as toggle parts.
                return stateItem.Item1.GetResourceString(translation, (Functions)device.Fnc, action, device.Address) + 
                    " / " + stateItem.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }
            return value.ToString();
        }

        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation,
                                      DoipTable doipTable)
        {
            if (value is VentilationState)
            {
                var ventilationState = (VentilationState)value;
                // A condition has no action, so VENTIL_COND_TIMER is passed to the resource lookup
                // in its place.
                return ventilationState.GetResourceString(translation, (Functions)device.Fnc, Actions.VENTIL_COND_TIMER, device.Address);
            }

            // Filter states for the eco filter condition reach this fallback and show their enum
            // name untranslated.
            return value.ToString();
        }

        /// <summary>
        /// Ventilation actions carry no additional properties, so the three members that take one
        /// are never reached, as in the other providers without them.
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new NotImplementedException();
        }

        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }

        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }

        public object GetValue(TTFncSet fncSel)
        {
            // Toggle is tested first because a toggle also fills OppositLvl and would otherwise be
            // read back below as a state pair. This branch requires OppositLvl to be set.
            if (fncSel.Act == Actions.VENTIL_TOGGLE) { 
                var presets = new[] { (VentilationState)fncSel.Lvl, (VentilationState)(int)fncSel.OppositLvl[0] };
                // Finds the toggle member whose part attributes are exactly (Lvl, OppositLvl[0])
                // in that order, the reverse of SetValue. For example, Lvl 1 with OppositLvl {3}
                // matches only a member whose parts are state 1 then state 3. First throws
                // InvalidOperationException if no member matches.
                return Enum.GetValues(typeof(ToggleVentilationState))
                    .OfType<ToggleVentilationState>().Where(x => x.GetEnumAttributes<VentilatonStatePartAttribute>().Select(y => y.Part).SequenceEqual(presets)).First();
            }

            // Any stored opposite level turns the value into a pair, including the zero byte that
            // SetValue writes for the week view. For example, Lvl 2 with OppositLvl {0} gives
            // (state 2, state 0) rather than state 2.
            if (fncSel.OppositLvl != null)
            {
                // A stored opposite level of 254 is shown as 0. The byte on fncSel itself is left
                // as stored.
                var oppositLvl = fncSel.OppositLvl[0];
                if (oppositLvl == 254)
                {
                    oppositLvl = 0;
                }

                return new Tuple<VentilationState, VentilationState>((VentilationState)fncSel.Lvl, (VentilationState)oppositLvl);
            }
            else if (fncSel.Condition == ConditionPropertie.ConditionalEcoFilSolenoid)
            {
                // Without an opposite level, only the eco filter condition reads Lvl as a
                // FilterState; every other case reads it as a VentilationState.
                return (FilterState) fncSel.Lvl;
            }
            else
            {
                return (VentilationState)fncSel.Lvl;
            }
        }

        /// <summary>
        /// VENTIL_SET offers the ventilation states and VENTIL_TOGGLE the state toggles, the value
        /// types SetValue stores; the week view and the filters change nothing here, SetValue adds
        /// the week view's opposite level itself.
        /// </summary>
        private IPossibleValues GetPossbleValues(Actions action, Views view, LevelFilters levelFilters)
        {
            switch (action)
            {
                case Actions.VENTIL_SET:
                    return new PossibleValueProvider.EnumValuesT<VentilationState>();
                case Actions.VENTIL_TOGGLE:
                    return new PossibleValueProvider.EnumValuesT<ToggleVentilationState>();
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The level condition compares ventilation states, the eco filter condition filter
        /// states, as GetValue reads them back.
        /// </summary>
        private IPossibleValues GetPossbleValues(ConditionPropertie condition)
        {
            switch (condition)
            {
                case ConditionPropertie.ConditionalLvlVentilation:
                    return new PossibleValueProvider.EnumValuesT<VentilationState>();
                case ConditionPropertie.ConditionalEcoFilSolenoid:
                    return new PossibleValueProvider.EnumValuesT<FilterState>();
                default:
                    throw new NotImplementedException();
            }
        }

        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            // NoPossibleValues.Instance is compared by reference and leaves fncSel unchanged.
            if (value == NoPossibleValues.Instance)
            {
                return;
            }

            if (value is ToggleVentilationState)
            {
                var ventiationState = (ToggleVentilationState) value;
                var attributes = ventiationState.GetEnumAttributes<VentilatonStatePartAttribute>();
                // The first part goes to Lvl and the second to a new one-byte OppositLvl, in the
                // order GetValue matches back. A toggle member needs at least two part attributes,
                // and any beyond two are ignored.
                fncSel.Lvl = attributes.First().GetPart();
                fncSel.OppositLvl = new[] { attributes.Skip(1).First().GetPart() };
                return;
            }

            if (value is VentilationState)
            {
                var ventilationState = (VentilationState) value;
                fncSel.Lvl = (byte) ventilationState;

                // Only the week view gets an opposite level, a single zero byte. Other views leave
                // OppositLvl as it was.
                if (view != Views.WEEK) return;

                fncSel.OppositLvl = new byte[1];
                return;
            }

            var stateItem = value as Tuple<VentilationState, VentilationState>;
            if (stateItem != null)
            {
                fncSel.Lvl = (byte) stateItem.Item1;
                // OppositLvl is replaced by a new array holding the shown value, so a pair read
                // back from a stored 254 as state 0 is written back as 0.
                fncSel.OppositLvl = new[] {(byte) stateItem.Item2};
                return;
            }
            
            if (value is FilterState)
            {
                var ventilationState = (FilterState)value;
                // Only Lvl is set. GetValue reads it back as a filter state only when OppositLvl
                // is null and the condition is the eco filter solenoid.
                fncSel.Lvl = (byte)ventilationState;
            }
            else
            {
                throw new NotImplementedException();
            }
        }
    }
}
