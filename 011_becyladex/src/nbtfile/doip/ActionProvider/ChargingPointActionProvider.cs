/*
 * Supplies the choices a charging point connector offers for rules: one power-limit action and two
 * conditions, charging state and max power. GetPossibleActions and GetPossibleConditions pair each
 * entry with its selectable values and, for conditions, its operators. The power values come from
 * a single list that GetPowerLimitValues builds from the connector's phase, brand and model.
 * GetValue and SetValue move these values into and out of a TTFncSet, and the GetTextForValue
 * overloads turn them into display text.
 */
using be.cyladex.nbtbase.constants;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtbase.Attributes;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    internal partial class ChargingPointActionProvider : IActionProvider
    {

        /// <summary>
        /// Filled once by the static constructor with only the MaxPower entry.
        /// GetAdditionalProperties reads it through the indexer, so it can only be asked about
        /// actions stored here.
        /// </summary>
        private static Dictionary<Actions, AdditionalPropertieForActionAttribute> _attributesChach;

        public Functions Function
        {
            get { return Functions.ChargingPoint; }
        }

        static ChargingPointActionProvider()
        {
            _attributesChach = new Dictionary<Actions, AdditionalPropertieForActionAttribute>();
            // The attribute is looked up with the ChargingPoint function. GetAdditionalProperties
            // treats a null result as having no additional properties.
            _attributesChach[Actions.MaxPower] = EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.MaxPower, Functions.ChargingPoint);
        }

        public Tuple<Actions, IPossibleValues, System.Collections.Generic.IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
            // MaxPower is the only action offered. Its values depend on the view, and its
            // additional properties come from the cached attribute.
            var b = new Tuple<Actions, IPossibleValues, System.Collections.Generic.IDictionary<AdditionalProperties, IPossibleValues>>(Actions.MaxPower,
                this.GetPossibleValues(Actions.MaxPower, device as TTCPConnector, view, levelFilters, doip),
                this.GetAdditionalProperties(Actions.MaxPower)
                );

            return new Tuple<Actions, IPossibleValues, System.Collections.Generic.IDictionary<AdditionalProperties, IPossibleValues>>[] { b };
        }

        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            // Both conditions cast the device directly to TTCPConnector, so a device of any other
            // type throws InvalidCastException here.
            return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[]
                {
                    new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(
                        ConditionPropertie.ChargingState,
                        this.GetPossibleConditionValues(ConditionPropertie.ChargingState, (TTCPConnector)device),
                        this.GetPossibleOperators(ConditionPropertie.ChargingState)),

                    new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(
                        ConditionPropertie.MaxPower,
                        this.GetPossibleConditionValues(ConditionPropertie.MaxPower, (TTCPConnector)device),
                        this.GetPossibleOperators(ConditionPropertie.MaxPower))
                };
        }

        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
        {
            // The allowed operators are read from the PossibleConditionalOperatorsAttribute on the
            // condition's enum member.
            return new PossibleValueProvider.ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }


        public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation)
        {
            // The translated text is keyed by the action together with the device's Fnc, cast to
            // Functions.
            return action.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation)
        {
            return condition.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            // A MaxPower condition carries a short, and zero is shown as the translated "Pause"
            // text. Any other value is unboxed as a ChargingPointState.
            if (condition == ConditionPropertie.MaxPower && value is short)
            {
                var power = (short)value;
                if (power != 0)
                    return this.ConvertTokWString(power);
                else
                    return translation.GetResourceManager("be.cyladex.resources.NBTRes.ProSoftRes").GetString("Pause");
            }
            else
                return ((ChargingPointState)value).GetResourceString(translation, (Functions)device.Fnc);
        }

        /// <summary>
        /// Action values are either a plain short or, when built for the timer view, a power paired
        /// with a level.
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is short)
            {
                var power = (short)value;
                if (power != 0)
                    return this.ConvertTokWString(power);
                else
                    return translation.GetResourceManager("be.cyladex.resources.NBTRes.ProSoftRes").GetString("Pause");
            }
            else if (value is Tuple<short, Level>)
            {
                var power = value as Tuple<short, Level>;
                // A pair such as (4140, some level) renders as "4.1 kW / " followed by the level's
                // text. Level.None shows the pause text instead.
                return this.ConvertTokWString(power.Item1) + " / " + (power.Item2 == Level.None ? translation.GetResourceManager("be.cyladex.resources.NBTRes.ProSoftRes").GetString("Pause") : (power.Item2).GetResourceString(translation, (Functions)device.Fnc, action, device.Address));
            }
            return value.ToString();
        }

        private string ConvertTokWString(int value)
        {
            // The value is in watts. For example, 4140 / 1000.0 = 4.14, which rounds to 4.1 and
            // gives "4.1 kW". Formatting uses the current culture's separators.
            return (Math.Round(value / 1000.0, 1)).ToString("N1") + " kW";
        }


        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            // Values of additional properties get no special formatting.
            return value.ToString();
        }

        public Object GetValue(TTFncSet fncSel)
        {
            // When OppositLvl is set, the first byte is read back as the level, mirroring the
            // tuple branch of SetValue. OppositLvl must then hold at least one byte.
            if (fncSel.Act == Actions.MaxPower)
            {
                if (fncSel.OppositLvl != null)
                    return new Tuple<short, Level>(fncSel.GetPower(), (Level)fncSel.OppositLvl[0]);
                else
                    return fncSel.GetPower();
            }
            else if (fncSel.Condition == ConditionPropertie.MaxPower)
                return fncSel.GetPower();
            else if (fncSel.Condition == ConditionPropertie.ChargingState)
                return (ChargingPointState)fncSel.Lvl;
            // Reached when the TTFncSet has neither the MaxPower action nor one of the two
            // supported conditions.
            throw new NotImplementedException();
        }

        public Object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }

        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            // The NoPossibleValues sentinel is compared by reference and leaves the TTFncSet
            // unchanged.
            if (value == NoPossibleValues.Instance)
                return;

            // The pair form is accepted only for the MaxPower action. A MaxPower condition takes
            // the plain short branch below.
            if (value is Tuple<short,Level>  && fncSel.Act == Actions.MaxPower)
            {
                var power = (Tuple<short, Level>)value;
                fncSel.SetPowerValue(power.Item1);
                // Both power branches store the limit through SetPowerValue and put the fixed 0xFE
                // into Lvl.
                fncSel.Lvl = 0xFE;
                // The level is stored as a single byte, which GetValue reads back from index 0.
                fncSel.OppositLvl = new byte[] {
                    (byte)power.Item2
                };
            }
            else if (value is short && (fncSel.Act == Actions.MaxPower || fncSel.Condition == ConditionPropertie.MaxPower))
            {
                var power = (short)value;
                fncSel.SetPowerValue(power);
                fncSel.Lvl = 0xFE;
            }
            else if (value is ChargingPointState)
            {
                var s = (ChargingPointState)value;
                // The state's numeric value goes straight into Lvl, and GetValue casts Lvl back to
                // ChargingPointState.
                fncSel.Lvl = (byte)s;
            }
            else
                throw new NotImplementedException();
        }

        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }

        private IPossibleValues GetPossibleValues(Actions action, TTCPConnector connector, Views view, LevelFilters levelFilters, DoipTable doipTable)
        {
            if (action == Actions.MaxPower)
            {
                var values = GetPowerLimitValues(connector);
                // In the timer view, each limit is wrapped with Level.None so that a timer entry
                // carries both a power and a level. Other views get plain shorts.
                if (view == Views.ConfigureTimers)
                    return values.Transform(x => new Tuple<short, Level>(x, Level.None));
                else
                    return values;
            }
            else
                throw new NotImplementedException("");
        }

        /// <summary>
        /// The charging state condition compares the connector states, the max power condition the
        /// same power limits the MaxPower action offers for this connector.
        /// </summary>
        private IPossibleValues GetPossibleConditionValues(ConditionPropertie condition, TTCPConnector connector)
        {
            if (condition == ConditionPropertie.MaxPower)
                return GetPowerLimitValues(connector);
            if (condition == ConditionPropertie.ChargingState)
                return new PossibleValueProvider.EnumValuesT<ChargingPointState>();
            throw new NotImplementedException();
        }

        private IPossibleValuesT<short> GetPowerLimitValues(TTCPConnector connector)
        {
            IPossibleValuesT<short> possibleValues;
            // Each range is built from a start value, a second argument written as top minus
            // start, and a step. Single phase runs from 1380 to 5980 in steps of 230, and three
            // phase from 4140 to 17940 in steps of 690.
            if (connector.PowerPhase == PowerPhase.SINGLE_PHASE)
                possibleValues = new PossibleValueProvider.RangeShortValue(1380, 5980 - 1380, 230, false);
            else
                possibleValues = new PossibleValueProvider.RangeShortValue(4140, 17940 - 4140, 690, false);
            // The model check uses case-sensitive Contains. Only three-phase connectors of these
            // brand and model matches get the extra low range.
            if (((connector.BrandType.Contains("MENNEKES") && connector.SerialType.Contains("AMTRON 4You") ) || connector.BrandType.Contains("ALFEN")) && connector.PowerPhase == PowerPhase.THREE_PHASE)
            {
                // The low range from 1380 to 2300 in steps of 230 is appended after the main
                // range, not merged into it.
                possibleValues = possibleValues.Concat(new PossibleValueProvider.RangeShortValue(1380, 2300 - 1380, 230, false));
            }
            // Zero is always appended last. The GetTextForValue overloads display it as pause.
            return possibleValues.Concat(new PossibleValueProvider.ArrayPossibleValuesT<short>(0));
        }

        private IPossibleValues GetPossibleValues(AdditionalProperties prop, Actions action)
        {
            // FromLvl has no selectable values. Any other additional property throws.
            if (prop == AdditionalProperties.FromLvl)
                return NoPossibleValues.Instance;
            throw new NotImplementedException();
        }

        private IDictionary<AdditionalProperties, IPossibleValues> GetAdditionalProperties(Actions action)
        {
            var props = new Dictionary<AdditionalProperties, IPossibleValues>();
            // The indexer throws KeyNotFoundException for an action missing from the cache.
            // GetPossibleActions only passes MaxPower, which is cached.
            var addProps = _attributesChach[action];
            if (addProps == null)
                return props;
            // Collects every AdditionalProperties member whose flag is set on the attribute, each
            // with its possible values from the overload above.
            foreach (var x in System.Enum.GetValues(typeof(AdditionalProperties)).OfType<AdditionalProperties>().Where(x => addProps.AdditionalProperties.HasFlag(x)))
            {
                props[x] = GetPossibleValues(x, action);
            }

            return props;
        }
    }
}
