/*
 * Describes the dimmer function to a rule editor and converts between stored function settings and
 * editor values. The editor data covers the actions a dimmer offers, the value range each accepts,
 * optional fade-speed properties per action, and one level condition with its operators. The
 * static constructor fills a per-action attribute cache once; GetAdditionalProperties reads that
 * cache while GetPossibleActions builds its list, so any action offered there must have a cache
 * entry. GetValue turns a TTFncSet into a byte or a byte pair, GetTextForValue renders those for
 * display, and SetValue writes edited values back into the same TTFncSet fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    internal class DimmerActionProvider : IActionProvider
    {
        /// <summary>
        /// Maps each dimmer action to its AdditionalPropertieForActionAttribute, read for
        /// Functions.Dimmer; a null entry is treated as an action with no extra properties.
        /// </summary>
        private static Dictionary<Actions, AdditionalPropertieForActionAttribute> _attributesChach;

        /// <summary>
        /// Runs once before first use of the type; the keys set here must cover every action listed
        /// in GetPossibleActions.
        /// </summary>
        static DimmerActionProvider()
        {
            _attributesChach = new Dictionary<Actions, AdditionalPropertieForActionAttribute>();
            _attributesChach[Actions.ON] = Actions.ON.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Dimmer);
            _attributesChach[Actions.OFF] = Actions.OFF.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Dimmer);
            _attributesChach[Actions.LEVEL] = Actions.LEVEL.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Dimmer);
            _attributesChach[Actions.Min] = Actions.Min.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Dimmer);
            _attributesChach[Actions.Hi] = Actions.Hi.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Dimmer);
            _attributesChach[Actions.T_Min] = Actions.T_Min.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Dimmer);
            _attributesChach[Actions.T_Up] = Actions.T_Up.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Dimmer);
            _attributesChach[Actions.T_Down] = Actions.T_Down.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Dimmer);
            _attributesChach[Actions.GetDimmerLvl] = Actions.GetDimmerLvl.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Dimmer);

        }

        #region IActionProvider Members

        public Functions Function
        {
            get { return Functions.Dimmer; }
        }

        /// <summary>
        /// The result varies only with view, through the LEVEL range; each tuple pairs an action
        /// with its value choices and its additional-property choices, in a fixed order of nine
        /// actions.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {

            return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] 
            { 
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.ON, GetPossbleValues(Actions.ON, view), GetAdditionalProperties(Actions.ON)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.OFF,GetPossbleValues(Actions.OFF,view), GetAdditionalProperties(Actions.OFF)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.LEVEL,GetPossbleValues(Actions.LEVEL,view), GetAdditionalProperties(Actions.LEVEL)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.Min,GetPossbleValues(Actions.Min,view), GetAdditionalProperties(Actions.Min)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.Hi,GetPossbleValues(Actions.Hi,view), GetAdditionalProperties(Actions.Hi)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.T_Min,GetPossbleValues(Actions.T_Min,view), GetAdditionalProperties(Actions.T_Min)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.T_Up,GetPossbleValues(Actions.T_Up,view), GetAdditionalProperties(Actions.T_Up)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.T_Down,GetPossbleValues(Actions.T_Down,view), GetAdditionalProperties(Actions.T_Down)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.GetDimmerLvl,GetPossbleValues(Actions.GetDimmerLvl,view),GetAdditionalProperties(Actions.GetDimmerLvl)),
            };
        }

        /// <summary>
        /// Any action not listed here throws NotImplementedException, so adding an action to
        /// GetPossibleActions also needs a case here.
        /// </summary>
        private IPossibleValues GetPossbleValues(Actions action, Views view)
        {
            switch (action)
            {
                case Actions.ON:
                case Actions.T_Min:
                case Actions.T_Up:
                case Actions.T_Down:
                case Actions.Min:
                case Actions.Hi:
                case Actions.GetDimmerLvl:
                    {
                        return NoPossibleValues.Instance;
                    }
                case Actions.OFF:
                    {
                        return new TupleRangeByteValue(1, 100, 0, true);
                    }
                case Actions.LEVEL:
                    {
                        // The Master view edits LEVEL as a byte pair, matching SetValue, which
                        // stores the second byte in OppositLvl; other views edit one byte and
                        // leave OppositLvl as it was.
                        if (view == Views.Master)
                            return new TupleRangeByteValue(0, 101, 0, true);
                        else return new RangeByteValue(0, 101, true);
                    }
                default:
                    throw new NotImplementedException("");
            }
        }

        /// <summary>
        /// Builds one entry per flag set on the action's cached attribute; for example, flags
        /// FadeIn and FadeOut give two entries, each offering fade speeds.
        /// </summary>
        private IDictionary<AdditionalProperties, IPossibleValues> GetAdditionalProperties(Actions action)
        {
            var result = new Dictionary<AdditionalProperties, IPossibleValues>();
            // The dictionary indexer throws KeyNotFoundException for an action the static
            // constructor did not cache.
            var addProps = _attributesChach[action];
            if (addProps == null)
                return result;
            // HasFlag is tested against every AdditionalProperties value, so a matched None entry
            // maps to NoPossibleValues.
            foreach (var item in Enum.GetValues(typeof(AdditionalProperties)).OfType<AdditionalProperties>().Where(x => addProps.AdditionalProperties.HasFlag(x)))
            {
                result[item] = GetPossbleValues(item, action);
            }

            return result;
        }

        /// <summary>
        /// Any flag other than None, FadeIn or FadeOut throws, so a new flag on a dimmer action's
        /// attribute would make GetPossibleActions fail.
        /// </summary>
        private IPossibleValues GetPossbleValues(AdditionalProperties prop, Actions action)
        {
            switch (prop)
            {
                case AdditionalProperties.None:
                    return NoPossibleValues.Instance;
                case AdditionalProperties.FadeIn:
                case AdditionalProperties.FadeOut:
                    {
                        return GetPossibleValuesForFadeSpeed(action);
                    }
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The T_ actions get no fade choice; every other action offers all FadeSpeed values.
        /// </summary>
        private IPossibleValues GetPossibleValuesForFadeSpeed(Actions action)
        {
            switch (action)
            {
                case Actions.T_Min:
                case Actions.T_Up:
                case Actions.T_Down:
                    {
                        return NoPossibleValues.Instance;
                    }
                default:
                    {
                        return new EnumValuesT<FadeSpeed>();
                    }
            }
        }

        /// <summary>
        /// Level is the only condition offered, with values 0 to 101 and the operators named on its
        /// attribute.
        /// </summary>
        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[]
            {
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.Level,GetPossbleValues(ConditionPropertie.Level), GetPossibleOperators(ConditionPropertie.Level))
            };
        }

        private IPossibleValues GetPossbleValues(ConditionPropertie action)
        {
            switch (action)
            {
                case ConditionPropertie.Level:
                    {
                        return new RangeByteValue(0, 101);
                    }
                default:
                    throw new NotImplementedException("");
            }
        }

        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
        {
            // The operator list comes from RequiredOperators on the
            // PossibleConditionalOperatorsAttribute of the condition.
            return new ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }





        /// <summary>
        /// Text is looked up as a resource keyed by the device's Fnc cast to Functions.
        /// </summary>
        public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation)
        {
            return action.GetResourceString(translation,(Functions)device.Fnc);
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation)
        {
            return condition.GetResourceString(translation, (Functions)device.Fnc);
        }

        /// <summary>
        /// Example: byte 40 gives "40 %"; pair (80, 30) gives "80 % / 30 %"; pair (80, 0) gives "80
        /// % / " followed by the All_Levels text; any other value falls back to ToString.
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, Object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is Byte)
                return value.ToString() + " %";

            var tuple = value as Tuple<byte, byte>;
            if (tuple != null)
            {
                var first = tuple.Item1 + " %";
                // A second byte of 0 is shown as all levels, and GetValue turns a stored 254 into
                // 0, so both display the same way.
                if (tuple.Item2 == 0)
                    return first + " / " + Level.All_Levels.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
                else return first + " / " + tuple.Item2 + " %";
            }

            return value.ToString();
        }

        /// <summary>
        /// Fade speeds are translated only for FadeIn or FadeOut; any other combination falls back
        /// to ToString.
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is FadeSpeed)
            {
                var fs = (FadeSpeed)value;
                if (
                    prop == AdditionalProperties.FadeIn
                    || prop == AdditionalProperties.FadeOut
                    )
                    return fs.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }
            return value.ToString();
        }

        /// <summary>
        /// Level values are translated with Actions.Undefined, since a condition has no action.
        /// </summary>
        public string GetTextForValue(TTDevice device, ConditionPropertie condition, Object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is Level)
            {
                var l = (Level)value;
                return l.GetResourceString(translation, (Functions)device.Fnc, Actions.Undefined, device.Address);
            }
            return value.ToString();
        }

        /// <summary>
        /// With OppositLvl present the value is the pair (Lvl, OppositLvl[0]); otherwise it is Lvl
        /// alone as a byte.
        /// </summary>
        public Object GetValue(TTFncSet fncSel)
        {
            //quick fix try to handel blend
            if (fncSel.OppositLvl != null)
            {
                // Rewrites the stored array in place, so a later save keeps 0 instead of 254; for
                // example, Lvl 60 with OppositLvl [254] returns (60, 0) and leaves OppositLvl as
                // [0].
                if (fncSel.OppositLvl[0] == 254)
                    fncSel.OppositLvl[0] = 0;
                return new Tuple<byte, byte>(fncSel.Lvl, fncSel.OppositLvl[0]);
            }
            return fncSel.Lvl;
        }

        /// <summary>
        /// Any property other than FadeIn or FadeOut throws NotImplementedException.
        /// </summary>
        public Object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            if (prop == AdditionalProperties.FadeIn)
                return fncSel.GetFadeIn();
            else if (prop == AdditionalProperties.FadeOut)
                return fncSel.GetFadeOut();
            throw new NotImplementedException();
        }

        /// <summary>
        /// NoPossibleValues is compared by reference to its shared instance and means nothing to
        /// store; byte, byte pair and Level are the accepted types, and any other type throws.
        /// </summary>
        public void SetValue(TTFncSet fncSel, Object value, Views view)
        {

            if (value == NoPossibleValues.Instance)
                return;
            if (value is byte)
            {
                var dimValue = (byte)value;
                fncSel.Lvl = dimValue;
                // In the Master view a single byte also resets OppositLvl to [0], which
                // GetTextForValue then shows as all levels.
                if (view == Views.Master)
                    fncSel.OppositLvl = new byte[1] { 0 };
            }
            else if (value is Tuple<byte, byte>)
            {
                var t = value as Tuple<byte, byte>;
                fncSel.Lvl = t.Item1;
                fncSel.OppositLvl = new byte[1] { t.Item2 };
            }
            else if (value is Level)
            {
                var level = (Level)value;
                // The Level enum value is stored directly as the raw level byte.
                fncSel.Lvl = (byte)level;
            }
            else throw new NotImplementedException();

        }

        /// <summary>
        /// Other properties are ignored without error, unlike GetValue, which throws for them; a
        /// value that is not a FadeSpeed fails the unboxing cast with InvalidCastException.
        /// </summary>
        public void SetValue(TTFncSet fncSel, Object value, AdditionalProperties prop)
        {
            if (prop == AdditionalProperties.FadeIn)
                fncSel.SetFadeIn((FadeSpeed)value);
            else if (prop == AdditionalProperties.FadeOut)
                fncSel.SetFadeOut((FadeSpeed)value);
        }

        #endregion IActionProvider Members
    }
}
