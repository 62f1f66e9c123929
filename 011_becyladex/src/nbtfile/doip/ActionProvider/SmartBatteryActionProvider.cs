/*
 * Offers the battery function's automation choices and converts their values: three actions
 * (absolute charge limits, charge control mode, boost mode) and one condition (charge level).
 * GetPossibleValues defines the value shape for each action and view. SetValue writes values of
 * those shapes into a TTFncSet's Lvl, OppositLvl and power fields, GetValue reads them back in the
 * same shapes, and GetTextForValue turns them into display text. In the FrameAFH view every action
 * uses a paired value whose second part goes into OppositLvl. A static attribute cache, filled
 * once by the static constructor, supplies the extra properties listed for each action.
 */
using be.cyladex.nbtbase.constants;
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;
using Tuple_Actions_IPossibleValues__IPossibleValues_AdditionalProperties____= System.Tuple<be.cyladex.nbtbase.constants.Actions, be.cyladex.nbtfile.doip.ActionProvider.IPossibleValues, System.Collections.Generic.IDictionary<be.cyladex.nbtbase.constants.AdditionalProperties, be.cyladex.nbtfile.doip.ActionProvider.IPossibleValues>>;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    class SmartBatteryActionProvider : IActionProvider
    {
        /// <summary>
        /// Holds the additional-property attribute for the three actions only;
        /// GetAdditionalProperties indexes it directly, so an action missing here throws
        /// KeyNotFoundException.
        /// </summary>
        static Dictionary<Actions, AdditionalPropertieForActionAttribute> _attributesChach;

        public Functions Function { get { return Functions.Battery; } }

        /// <summary>
        /// Fills the cache once per type; a lookup may store null, which GetAdditionalProperties
        /// treats as having no extra properties.
        /// </summary>
        static SmartBatteryActionProvider()
        {
            _attributesChach = new Dictionary<Actions, AdditionalPropertieForActionAttribute>();
            _attributesChach[Actions.BBMSetChargeLimitsAbsolute] = Actions.BBMSetChargeLimitsAbsolute.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Battery);
            _attributesChach[Actions.BBMSetChargeControlMode] = Actions.BBMSetChargeControlMode.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Battery);
            _attributesChach[Actions.BBMEnableBoostMode] = Actions.BBMEnableBoostMode.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Battery);
        }

        /// <summary>
        /// The `as` cast gives null for a non-smart-battery device; GetPossibleValues does not read
        /// that argument, so the entries are still built.
        /// </summary>
        public Tuple_Actions_IPossibleValues__IPossibleValues_AdditionalProperties____[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
            var val1 = new Tuple_Actions_IPossibleValues__IPossibleValues_AdditionalProperties____(Actions.BBMSetChargeLimitsAbsolute, GetPossibleValues(Actions.BBMSetChargeLimitsAbsolute, device as TTSmartBatteryDevice, view, levelFilters, doip), GetAdditionalProperties(Actions.BBMSetChargeLimitsAbsolute));
            var val2 = new Tuple_Actions_IPossibleValues__IPossibleValues_AdditionalProperties____(Actions.BBMSetChargeControlMode, GetPossibleValues(Actions.BBMSetChargeControlMode, device as TTSmartBatteryDevice, view, levelFilters, doip), GetAdditionalProperties(Actions.BBMSetChargeControlMode));
            var val3 = new Tuple_Actions_IPossibleValues__IPossibleValues_AdditionalProperties____(Actions.BBMEnableBoostMode, GetPossibleValues(Actions.BBMEnableBoostMode, device as TTSmartBatteryDevice, view, levelFilters, doip), GetAdditionalProperties(Actions.BBMEnableBoostMode));
            return new Tuple_Actions_IPossibleValues__IPossibleValues_AdditionalProperties____[] { val1, val2, val3 };
        }

        /// <summary>
        /// The direct cast throws InvalidCastException if the device is not a TTSmartBatteryDevice.
        /// </summary>
        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] {
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.BattereisChargeLevel, GetPossibleConditionValues(ConditionPropertie.BattereisChargeLevel, (TTSmartBatteryDevice)device), GetPossibleOperators(ConditionPropertie.BattereisChargeLevel)), };
        }

        IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
        {
            // Allowed operators come from the enum attribute for the battery function, not from
            // the device.
            var attr = condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>(Functions.Battery);
            return new ArrayPossibleValuesT<ConditionalOperator>(attr.RequiredOperators);
        }

        public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation)
        {
            return action.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation)
        {
            return condition.GetResourceString(translation, (Functions)device.Fnc);
        }

        /// <summary>
        /// Charge-level values are shown as a number and percent sign, for example 35 gives "35 %";
        /// any other condition throws.
        /// </summary>
        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (condition == ConditionPropertie.BattereisChargeLevel)
                return value.ToString() + " %";
            throw new NotImplementedException();
        }

        /// <summary>
        /// The checks run in a fixed order, and any value that matches none of them ends in
        /// NotImplementedException. A charge-limit value that is neither a byte pair nor a byte
        /// falls into the else branch, fails both mode checks and throws.
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (action == Actions.BBMSetChargeLimitsAbsolute)
            {
                // A FrameAFH pair is shown as both limits, for example (80, 20) gives "80 % / 20
                // %".
                var chargeLimits = value as Tuple<byte, byte>;
                if (chargeLimits != null)
                    return chargeLimits.Item1.ToString() + " % / " + chargeLimits.Item2 + " %";
            }

            if (action == Actions.BBMSetChargeLimitsAbsolute && value is byte)
                return ((byte)value).ToString() + " %";

            // Boost values are either a bare power number or a FrameAFH pair of power and Level.
            // The Level is translated using the action and the device address.
            if (action == Actions.BBMEnableBoostMode)
            {
                if (value is short)
                {
                    var power = (short)value;
                    return ConvertTokWString(power);
                }
                else
                {
                    var power = value as Tuple<short, Level>;
                    if (power != null)
                        return ConvertTokWString(power.Item1) + " / " + power.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
                }
            }
            else
            {
                // Every action other than boost reaches this branch; only a single mode or a pair
                // of modes is formatted here.
                if (value is SmartBatteryChargeDischargeMode)
                {
                    var mode = (SmartBatteryChargeDischargeMode)value;
                    return mode.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
                }
                else
                {
                    var val = value as Tuple<SmartBatteryChargeDischargeMode, SmartBatteryChargeDischargeMode>;
                    if (val != null)
                    {
                        return val.Item1.GetResourceString(translation, (Functions)device.Fnc, action, device.Address) + " / " +
                               val.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
                    }
                }
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// A short argument widens to int. The value is divided by 1000 and rounded to one decimal,
        /// so 1500 gives "1.5 kW" with the current culture's separators.
        /// </summary>
        private string ConvertTokWString(int value)
        {
            return ((double)Math.Round((double)(value) / 1000, 1)).ToString("N1") + " kW";
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            return value.ToString();
        }

        /// <summary>
        /// The charge-level condition is checked before the action, so a set carrying that
        /// condition always returns its Lvl byte. Values come back in the same shapes SetValue
        /// accepts.
        /// </summary>
        public object GetValue(TTFncSet fncSel)
        {
            if (fncSel.Condition == ConditionPropertie.BattereisChargeLevel)
                return fncSel.Lvl;
            if (fncSel.Act == Actions.BBMSetChargeLimitsAbsolute)
            {
                // A stored second byte of 0xFE, which SetValue writes for a single FrameAFH limit,
                // is read as 0. For example, Lvl 90 with OppositLvl {0xFE} gives (90, 0).
                if (fncSel.OppositLvl != null)
                    return new Tuple<byte, byte>(fncSel.Lvl, fncSel.OppositLvl[0] == 0xFE ? (byte)0 : fncSel.OppositLvl[0]);
                return fncSel.Lvl;
            }
            if (fncSel.Act == Actions.BBMEnableBoostMode)
            {
                // Power comes from the set's power field. Lvl is not read here, because SetValue
                // writes 0xFE into it for boost.
                if (fncSel.OppositLvl != null)
                    return new Tuple<short, Level>(fncSel.GetPower(), (Level)fncSel.OppositLvl[0]);
                else
                    return fncSel.GetPower();
            }
            
            if (fncSel.Act == Actions.BBMSetChargeControlMode)
            {
                if (fncSel.OppositLvl != null)
                {
                    // Here the 0xFE marker is mapped to Zero by writing into fncSel.OppositLvl, so
                    // reading the value also changes the stored byte.
                    if (fncSel.OppositLvl[0] == 0xFE)
                        fncSel.OppositLvl[0] = (byte)SmartBatteryChargeDischargeMode.Zero;
                    return new Tuple<SmartBatteryChargeDischargeMode, SmartBatteryChargeDischargeMode>((SmartBatteryChargeDischargeMode)fncSel.Lvl, (SmartBatteryChargeDischargeMode)fncSel.OppositLvl[0]);
                }
                else
                {
                    return (SmartBatteryChargeDischargeMode)fncSel.Lvl;
                }
            }
            throw new NotImplementedException();
        }

        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Values are matched by runtime type and by the set's condition or action; the first match
        /// writes and returns. A value with no match throws NotImplementedException.
        /// </summary>
        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            // A reference comparison with the shared empty marker; that marker leaves the set
            // unchanged.
            if (value == NoPossibleValues.Instance)
                return;
            if (value is byte)
            {
                var lvl = (byte)value;
                if (fncSel.Condition == ConditionPropertie.BattereisChargeLevel)
                {
                    fncSel.Lvl = lvl;
                    return;
                }
            }

            // A single byte in the FrameAFH view also gets the 0xFE second byte, which GetValue
            // later reads as a second limit of 0. Other views leave OppositLvl as it was.
            if (value is byte)
            {
                var percentage = (byte)value;
                if (fncSel.Act == Actions.BBMSetChargeLimitsAbsolute)
                {
                    fncSel.Lvl = percentage;
                    if (view == Views.FrameAFH)
                        fncSel.OppositLvl = new byte[] { 0xFE };
                    return;
                }
            }

            // A limit pair writes both bytes directly, so (80, 20) gives Lvl 80 and OppositLvl
            // {20}.
            var chargelimit = value as Tuple<byte, byte>;
            if (chargelimit != null && fncSel.Act == Actions.BBMSetChargeLimitsAbsolute)
            {
                fncSel.Lvl = chargelimit.Item1;
                fncSel.OppositLvl = new byte[] { chargelimit.Item2 };
                return;
            }

            // This branch does not check the action, so a mode value is written into Lvl whatever
            // action the set has. In FrameAFH the new one-byte array holds 0.
            if (value is SmartBatteryChargeDischargeMode)
            {
                var mode = (SmartBatteryChargeDischargeMode)value;
                fncSel.Lvl = (byte)mode;
                if (view == Views.FrameAFH)
                    fncSel.OppositLvl = new byte[1];
                return;
            }

            // A mode pair is written without an action check: the first mode goes to Lvl and the
            // second to OppositLvl.
            var setValue = value as Tuple<SmartBatteryChargeDischargeMode, SmartBatteryChargeDischargeMode>;
            if (setValue != null)
            {
                fncSel.Lvl = (byte)setValue.Item1;
                fncSel.OppositLvl = new byte[] { (byte)setValue.Item2 };
                return;
            }

            // The power goes into the set's power field, Lvl gets the 0xFE marker, and the Level
            // is stored as a single OppositLvl byte.
            var powerValue = value as Tuple<short, Level>;
            if (powerValue != null && fncSel.Act == Actions.BBMEnableBoostMode)
            {
                fncSel.SetPowerValue(powerValue.Item1);
                fncSel.Lvl = 0xFE;
                fncSel.OppositLvl = new byte[] { (byte)(powerValue.Item2) };
                return;
            }

            // A bare power value sets power and the Lvl marker the same way, but leaves OppositLvl
            // as it was.
            if (value is short)
            {
                var setPower = (short)value;
                if (fncSel.Act == Actions.BBMEnableBoostMode)
                {
                    fncSel.SetPowerValue(setPower);
                    fncSel.Lvl = 0xFE;
                    return;
                }
            }
            throw new NotImplementedException();
        }

        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Each action has a FrameAFH shape and a plain shape. In FrameAFH every value is paired: a
        /// limit with 0, a mode with Zero, a power with Level.NoChange. These are the tuple forms
        /// that SetValue stores with OppositLvl and that GetValue returns when OppositLvl is set.
        /// </summary>
        IPossibleValues GetPossibleValues(Actions action, TTSmartBatteryDevice connector, Views view, LevelFilters levelFilters, DoipTable doipTable)
        {
            switch (action)
            {
                case Actions.BBMSetChargeLimitsAbsolute:
                    {
                        if (view == Views.FrameAFH)
                        {
                            // Transform maps each byte of the range to a pair whose second limit
                            // is 0.
                            return new RangeByteValue(0, 101).Transform(x => new Tuple<byte, byte>(x, 0));
                        }
                        else
                        {
                            return new RangeByteValue(0, 101);
                        }
                    }
                case Actions.BBMSetChargeControlMode:
                    {
                        if (view == Views.FrameAFH)
                        {
                            // FrameAFH offers only pairs whose second mode is Zero.
                            return new ArrayPossibleValuesT<Tuple<SmartBatteryChargeDischargeMode, SmartBatteryChargeDischargeMode>>(
                                new Tuple<SmartBatteryChargeDischargeMode, SmartBatteryChargeDischargeMode>[]
                                {
                                    new Tuple<SmartBatteryChargeDischargeMode, SmartBatteryChargeDischargeMode>(SmartBatteryChargeDischargeMode.Zero, SmartBatteryChargeDischargeMode.Zero),
                                    new Tuple<SmartBatteryChargeDischargeMode, SmartBatteryChargeDischargeMode>(SmartBatteryChargeDischargeMode.Fourty, SmartBatteryChargeDischargeMode.Zero),
                                    new Tuple<SmartBatteryChargeDischargeMode, SmartBatteryChargeDischargeMode>(SmartBatteryChargeDischargeMode.Eighty, SmartBatteryChargeDischargeMode.Zero)
                                });
                        }
                        else
                        {
                            return new ArrayPossibleValuesT<SmartBatteryChargeDischargeMode>(
                                new SmartBatteryChargeDischargeMode[] { SmartBatteryChargeDischargeMode.Zero, SmartBatteryChargeDischargeMode.Fourty, SmartBatteryChargeDischargeMode.Eighty });
                        }
                    }

                case Actions.BBMEnableBoostMode:
                    {
                        if (view == Views.FrameAFH)
                        {
                            // The same power range as the plain view, with each step paired with
                            // Level.NoChange.
                            return new RangeShortValue(0, 10000, 200, true).Transform(x => new Tuple<short, Level>(x, Level.NoChange));
                        }
                        else
                        {
                            return new RangeShortValue(0, 10000, 200, true);
                        }
                    }
                // Only the three cached actions are handled here.
                default:
                    throw new NotImplementedException("");
            }
        }

        /// <summary>
        /// Only None is supported and gives the shared empty marker; any other property throws, so
        /// an action whose attribute lists other flags fails while GetPossibleActions builds its
        /// entries.
        /// </summary>
        IPossibleValues GetPossibleValues(AdditionalProperties prop, Actions action)
        {
            switch (prop)
            {
                case AdditionalProperties.None:
                    return NoPossibleValues.Instance;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The map is built fresh on each call. It holds one entry for each AdditionalProperties
        /// member whose flag is set on the action's cached attribute.
        /// </summary>
        IDictionary<AdditionalProperties, IPossibleValues> GetAdditionalProperties(Actions action)
        {
            var ret = new Dictionary<AdditionalProperties, IPossibleValues>();
            var addProps = _attributesChach[action];
            // A null attribute from the static lookup means the action has no extra properties, so
            // the empty map is returned.
            if (addProps == null)
                return ret;

            foreach (var singleProp in Enum.GetValues(typeof(AdditionalProperties)).OfType<AdditionalProperties>().Where(x => addProps.AdditionalProperties.HasFlag(x)))
            {
                ret[singleProp] = GetPossibleValues(singleProp, action);
            }

            return ret;
        }

        /// <summary>
        /// The device argument is not used. Every device gets the same charge-level range, which
        /// matches the byte GetValue returns for this condition.
        /// </summary>
        IPossibleValues GetPossibleConditionValues(ConditionPropertie action, TTSmartBatteryDevice smartBatteryDevice)
        {
            switch (action)
            {
                case ConditionPropertie.BattereisChargeLevel:
                    return new RangeByteValue(0, 101);
                default:
                    throw new NotImplementedException("");
            }
        }
    }
}
