/*
 * Describes the constant light control function to the action and condition editor and converts
 * between stored function settings and editor values. GetPossibleActions lists six actions. Each
 * is paired with its value set and, for some, a dictionary of extra properties built from
 * attributes cached once in the static constructor. Values travel as Level, Tuple<Level, Level>,
 * float lux or Tuple<float, float>. GetValue builds them from a TTFncSet's Lvl and OppositLvl
 * bytes, and SetValue writes them back, setting an opposite level in the Receive view.
 * GetTextForValue turns the same value shapes into display text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static be.cyladex.nbtbase.Extensions.EnumEx;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.CustomEventArgs;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;
using static be.cyladex.nbtfile.doip.Extensions.TTDeviceEx;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip.Extensions;
namespace be.cyladex.nbtfile.doip.ActionProvider
{
    public class ConstantLightControlActionProvider : IActionProvider
    {
        /// <summary>
        /// The cache is keyed by action and holds only the six actions added in the static
        /// constructor, so indexing it with any other action throws KeyNotFoundException.
        /// </summary>
        private static Dictionary<Actions, AdditionalPropertieForActionAttribute> _attributesChach;

        /// <summary>
        /// A static constructor runs once before the type is first used, so the attribute lookups
        /// for this function happen once and not on every call.
        /// </summary>
        static ConstantLightControlActionProvider()
        {
            _attributesChach = new Dictionary<Actions, AdditionalPropertieForActionAttribute>();
            _attributesChach[Actions.fncSetOn] = EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.fncSetOn, Functions.ConstantLightControl);
            _attributesChach[Actions.fncSetOff] = EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.fncSetOff, Functions.ConstantLightControl);
            _attributesChach[Actions.fncAllLevelsOff] = EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.fncAllLevelsOff, Functions.ConstantLightControl);
            _attributesChach[Actions.fncSetLuxLevel] = EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.fncSetLuxLevel, Functions.ConstantLightControl);
            _attributesChach[Actions.fncSetGroute] = EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.fncSetGroute, Functions.ConstantLightControl);
            _attributesChach[Actions.fncSetHighEnd] = EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.fncSetHighEnd, Functions.ConstantLightControl);
        }

        public Functions Function => Functions.ConstantLightControl;


        /// <summary>
        /// fncSetHighEnd and fncSetGroute get fresh empty dictionaries and never touch the
        /// attribute cache. The other four actions build their property dictionaries from it.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilter, DoipTable doip)
        {
            return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[]
            {
                new Tuple<Actions,IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.fncSetLuxLevel, GetPossbleValues(Actions.fncSetLuxLevel,view,levelFilter),GetAdditionalProperties(Actions.fncSetLuxLevel, device, doip)),
                new Tuple<Actions,IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.fncSetHighEnd, GetPossbleValues(Actions.fncSetHighEnd,view,levelFilter),new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions,IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.fncSetGroute, GetPossbleValues(Actions.fncSetGroute,view,levelFilter),new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions,IPossibleValues,IDictionary<AdditionalProperties, IPossibleValues>>(Actions.fncSetOn, GetPossbleValues(Actions.fncSetOn,view,levelFilter),GetAdditionalProperties(Actions.fncSetOn,device,doip)),
                new Tuple<Actions,IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.fncSetOff, GetPossbleValues(Actions.fncSetOff,view,levelFilter),GetAdditionalProperties(Actions.fncSetOff,device,doip)),
                new Tuple<Actions,IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.fncAllLevelsOff, GetPossbleValues(Actions.fncAllLevelsOff,view,levelFilter),GetAdditionalProperties(Actions.fncAllLevelsOff,device,doip)),
            };
        }

        private IDictionary<AdditionalProperties, IPossibleValues> GetAdditionalProperties(Actions action, TTDevice device, DoipTable doip)
        {
            IDictionary<AdditionalProperties, IPossibleValues> ret = new Dictionary<AdditionalProperties, IPossibleValues>();
            var addProps = _attributesChach[action];
            // A null cache entry means the action has no extra properties, and the empty
            // dictionary is returned.
            if (addProps == null)
                return ret;
            // Every AdditionalProperties member is tested against the attribute's flag mask, and
            // only the set flags are kept. Enum.HasFlag is true for a zero-valued member, so such
            // a member would always be included.
            foreach (var prop in Enum.GetValues(typeof(AdditionalProperties)).OfType<AdditionalProperties>().Where(x => addProps.AdditionalProperties.HasFlag(x)))
            {
                ret[prop] = GetPossbleValues(prop, action);
            }
            return ret;

        }

        private IPossibleValues GetPossbleValues(AdditionalProperties prop, Actions action)
        {
            throw new NotImplementedException();
        }

        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[]
            {
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.ScenarioValue, GetPossbleValues(ConditionPropertie.LightSensorValue),GetPossibleOperators(ConditionPropertie.LightSensorValue))
            };
        }

        private IPossibleValues GetPossbleValues(ConditionPropertie action)
        {
            if (action == ConditionPropertie.LightSensorValue)
            {
                // Raw lux bytes 1 to 200 (0xc8) are mapped through
                // ProsoftClass.GetFloatValueFromLuxByte, so the editor offers float lux values and
                // not bytes.
                return new RangeByteValue(01, 0xc8).Transform(x => ProsoftClass.GetFloatValueFromLuxByte(x));
            }
            throw new NotImplementedException("");
        }

        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
        {
            return new ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }

        /// <summary>
        /// The value set depends on the action and the view. The level filter only matters for
        /// fncSetHighEnd.
        /// </summary>
        private IPossibleValues GetPossbleValues(Actions action, Views view, LevelFilters levelFilters)
        {
            switch (action)
            {
                case Actions.fncSetLuxLevel:
                    if (view == Views.Recieve)
                    {
                        // In the Receive view each lux value is paired with float.MaxValue as the
                        // opposite. GetTextForValue shows that marker as the 255lx level text, and
                        // SetValue stores it with SetOppositLuxValue.
                        return new RangeByteValue(01, 0xc8).Transform(x => ProsoftClass.GetFloatValueFromLuxByte(x)).Transform(x => new Tuple<float, float>(x, float.MaxValue));
                    }
                    return new RangeByteValue(01, 0xc8).Transform(x => ProsoftClass.GetFloatValueFromLuxByte(x));
                case Actions.fncSetGroute:
                    return new SinglePossibleValue<Level>(Level.Groute);
                case Actions.fncSetHighEnd:
                    // Receive without the Send filter offers two pairs, (255lx, 0lx) and (0lx,
                    // 0lx). Receive with Send offers only the first pair. Any other view offers
                    // the two levels on their own, not as pairs.
                    if (view == Views.Recieve && !levelFilters.HasFlag(LevelFilters.Send))
                        return new ArrayPossibleValuesT<Tuple<Level, Level>>(new Tuple<Level, Level>(Level.LightSensorState_255lx, Level.LightSensorState_0lx), new Tuple<Level, Level>(Level.LightSensorState_0lx, Level.LightSensorState_0lx));
                    if (view == Views.Recieve)
                        return new ArrayPossibleValuesT<Tuple<Level, Level>>(new Tuple<Level, Level>(Level.LightSensorState_255lx, Level.LightSensorState_0lx));
                    return new ArrayPossibleValuesT<Level>(Level.LightSensorState_255lx, Level.LightSensorState_0lx);
                case Actions.fncSetOff:
                case Actions.fncSetOn:
                case Actions.fncAllLevelsOff:
                    // These three actions carry no value, and all of them share the single
                    // NoPossibleValues instance.
                    return NoPossibleValues.Instance;
                default: throw new NotImplementedException("");
            }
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
            // The value shapes are tested in order. A float is only formatted for fncSetLuxLevel;
            // for any other action it falls through to ToString.
            if (value is Level)
            {
                Level level = (Level)value;
                return level.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }
            if (value is Tuple<Level, Level> t)
            {
                // A level pair is shown as "first / second", with each half translated using the
                // action and the device address.
                return t.Item1.GetResourceString(translation, (Functions)device.Fnc, action, device.Address) + " / " + t.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }
            if (value is float f)
            {
                if (action == Actions.fncSetLuxLevel)
                    return f.GetString() + " lx";
            }
            if (value is Tuple<float, float> t1 && action == Actions.fncSetLuxLevel)
            {
                var x = t1.Item1.GetString() + " lx / ";
                // float.MaxValue is the marker for an always-on opposite. For example, (50,
                // float.MaxValue) gives the GetString text of 50, then " lx / ", then the
                // translated 255lx level. (50, 10) gives both numbers followed by " lx".
                if (t1.Item2 == float.MaxValue)
                {
                    return x + Level.LightSensorState_255lx.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
                }
                return x + t1.Item2.GetString() + " lx";
            }
            return value.ToString();
        }

        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is Level lvl)
            {
                // A condition has no action of its own, so a fixed Actions code is passed to the
                // resource lookup in its place.
                return lvl.GetResourceString(translation, (Functions)device.Fnc, (Actions)0xfd, device.Address);
            }
            return value.ToString();
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            return value.ToString();
        }

        /// <summary>
        /// This reverses SetValue. It returns a pair when OppositLvl is set and a single value
        /// otherwise.
        /// </summary>
        public object GetValue(TTFncSet fncSel)
        {
            if (fncSel.Act == Actions.fncSetLuxLevel)
            {
                if (fncSel.OppositLvl != null)
                {
                    // This changes fncSel itself: the marker is stored with SetOppositLuxValue
                    // before GetOppositLuxValue reads it back into the returned pair.
                    if (fncSel.OppositLvl.Length == 1 && fncSel.OppositLvl[0] == 254)
                    {
                        //opposit=alway On case (see level sensor 0% on)
                        fncSel.SetOppositLuxValue(float.MaxValue);
                    }
                    return new Tuple<float, float>((float)fncSel.GetLuxValue(), fncSel.GetOppositLuxValue());
                }
                return fncSel.GetLuxValue();
            }
            else
            {
                if (fncSel.OppositLvl != null)
                {
                    // Only the first opposite byte is read. A 254 there is overwritten with 0 in
                    // the stored array, so the pair reports 0 and later reads see 0 too.
                    if (fncSel.OppositLvl[0] == 254)
                    {
                        fncSel.OppositLvl[0] = 0;
                    }
                    return new Tuple<Level, Level>((Level)fncSel.Lvl, (Level)fncSel.OppositLvl[0]);
                }
                return (Level)fncSel.Lvl;

            }
        }

        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The value shapes are tested in a fixed order: float, lux pair, Level, then level pair. A
        /// float for an action other than fncSetLuxLevel passes through the remaining checks
        /// without matching any of them.
        /// </summary>
        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            if (value is float f)
            {
                if (fncSel.Act == Actions.fncSetLuxLevel)
                {
                    fncSel.SetLuxValue(f);
                    if (view == Views.Recieve)
                    {
                        //opposit=alway on in case of luxlevel is the sensor 0% On
                        fncSel.SetOppositLuxValue(float.MaxValue);
                    }
                    return;
                }
            }
            if (value is Tuple<float, float> t && fncSel.Act == Actions.fncSetLuxLevel)
            {
                fncSel.SetLuxValue(t.Item1);
                fncSel.SetOppositLuxValue(t.Item2);
                return;
            }
            if (value is Level lvl)
            {
                fncSel.Lvl = (byte)lvl;
                if (view == Views.Recieve)
                {
                    // In the Receive view Groute gets opposite 0 and every other level gets 254.
                    // For example, setting a level on fncSetHighEnd stores {254}, which GetValue
                    // then reads back as the pair (level, 0).
                    fncSel.OppositLvl = new byte[] { (byte)((fncSel.Act == be.cyladex.nbtbase.constants.Actions.fncSetGroute) ? 0 : 254) };
                }
                return;
            }
            if (value is Tuple<Level, Level> t1)
            {
                fncSel.Lvl = (byte)t1.Item1;
                // An explicit pair sets both bytes whatever the view, replacing any existing
                // OppositLvl array.
                fncSel.OppositLvl = new byte[] { (byte)(t1.Item2) };
                return;
            }
            throw new NotImplementedException();
        }

        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
        {
            // The property argument is not consulted; any Level is written to Lvl and OppositLvl
            // is left as it is.
            if (value is Level lvl)
            {
                fncSel.Lvl = (byte)lvl;
                return;
            }
            throw new NotImplementedException();
        }
    }
}
