/*
 * Describes, for RGB devices, which actions and conditions can be offered, which values and fade
 * properties each accepts, and how those values are read from, written to and shown for a
 * TTFncSet. A static constructor caches each action's AdditionalPropertieForActionAttribute once.
 * GetPossibleActions pairs each action with its value range from GetPossbleValues and its extra
 * properties from GetAdditionalProperties, which reads that cache. The GetValue and SetValue
 * overloads move values to and from TTFncSet, and the GetTextForValue overloads render the same
 * value shapes (byte, byte pair, Color, Color pair, FadeSpeed, Level) as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Linq;

using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    public class RgbActionProvider : IActionProvider
    {
        /// <summary>
        /// Maps each action to its additional-property attribute as resolved for Functions.Rgb. It
        /// is static, filled only in the static constructor and only read afterwards, so every
        /// instance shares it.
        /// </summary>
        private static Dictionary<Actions, AdditionalPropertieForActionAttribute> _attributesChach;

        /// <summary>
        /// Runs once per type, before first use, and registers exactly the eight actions that
        /// GetPossibleActions offers. GetAdditionalProperties reads the dictionary through the
        /// indexer, so an action left out here would throw KeyNotFoundException rather than yield
        /// an empty result.
        /// </summary>
        static RgbActionProvider()
        {
            _attributesChach = new Dictionary<Actions, AdditionalPropertieForActionAttribute>();
            // The attribute is looked up with Functions.Rgb as context, so the fade properties
            // allowed can differ from those another function gives the same action.
            _attributesChach[Actions.RGBSet] = Actions.RGBSet.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Rgb);
            _attributesChach[Actions.RGBFade] = Actions.RGBFade.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Rgb);
            _attributesChach[Actions.ScenarioChoose] = Actions.ScenarioChoose.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Rgb);
            _attributesChach[Actions.ScenarioBlink] = Actions.ScenarioBlink.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Rgb);
            _attributesChach[Actions.ScenarioToggle] = Actions.ScenarioToggle.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Rgb);
            _attributesChach[Actions.Cancel] = Actions.Cancel.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Rgb);
            _attributesChach[Actions.Disable] = Actions.Disable.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Rgb);
            _attributesChach[Actions.Enable] = Actions.Enable.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.Rgb);
        }

        /// <summary>
        /// Every text lookup below uses the device's own Fnc instead of this value.
        /// </summary>
        public Functions Function => Functions.Rgb;

        /// <summary>
        /// Returns eight entries in a fixed order: action, allowed main values, and a map of
        /// allowed values per additional property. Only view and levelFilters change the main
        /// values, and only for RGBFade and RGBSet.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device,
            be.cyladex.nbtbase.constants.Views view, LevelFilters levelFilters, DoipTable doip)
        {
            return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[]
            {
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.ScenarioToggle,
                                                                                GetPossbleValues(Actions.ScenarioToggle, view, levelFilters),
                                                                                GetAdditionalProperties(Actions.ScenarioToggle, device, doip)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.ScenarioChoose,
                                                                                GetPossbleValues(Actions.ScenarioChoose, view, levelFilters),
                                                                                GetAdditionalProperties(Actions.ScenarioChoose, device, doip)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.RGBSet,
                                                                                GetPossbleValues(Actions.RGBSet, view, levelFilters),
                                                                                GetAdditionalProperties(Actions.RGBSet, device, doip)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.RGBFade,
                                                                                GetPossbleValues(Actions.RGBFade, view, levelFilters),
                                                                                GetAdditionalProperties(Actions.RGBFade, device, doip)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.ScenarioBlink,
                                                                                GetPossbleValues(Actions.ScenarioBlink, view, levelFilters),
                                                                                GetAdditionalProperties(Actions.ScenarioBlink, device, doip)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.Disable,
                                                                                GetPossbleValues(Actions.Disable, view, levelFilters),
                                                                                GetAdditionalProperties(Actions.Disable, device, doip)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.Enable,
                                                                                GetPossbleValues(Actions.Enable, view, levelFilters),
                                                                                GetAdditionalProperties(Actions.Enable, device, doip)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.Cancel,
                                                                                GetPossbleValues(Actions.Cancel, view, levelFilters),
                                                                                GetAdditionalProperties(Actions.Cancel, device, doip))
            };
        }

        /// <summary>
        /// Builds the per-property value map from the cached attribute. A null cache entry yields
        /// an empty map, not an error.
        /// </summary>
        private IDictionary<AdditionalProperties, IPossibleValues> GetAdditionalProperties(Actions action, TTDevice device, DoipTable doip)
        {
            var addProps = _attributesChach[action];
            IDictionary<AdditionalProperties, IPossibleValues> res = new Dictionary<AdditionalProperties, IPossibleValues>();

            if (addProps == null)
            {
                return res;
            }

            // Walks every member of AdditionalProperties and keeps those whose flag is set in the
            // attribute's mask. Each kept flag must be None, FadeIn or FadeOut, because the
            // property overload of GetPossbleValues throws NotImplementedException for anything
            // else.
            foreach (AdditionalProperties prop in Enum.GetValues(typeof(AdditionalProperties)).OfType<AdditionalProperties>().Where(x=>addProps.AdditionalProperties.HasFlag(x)))
            {
                res[prop] = GetPossbleValues(prop, action);
            }

            return res;
        }

        /// <summary>
        /// Chooses the main value shape per action. Fade actions give levels as a byte or a byte
        /// pair, colour actions give a Color or a Color pair, and the remaining five actions take
        /// no value.
        /// </summary>
        private IPossibleValues GetPossbleValues(Actions action, be.cyladex.nbtbase.constants.Views view, LevelFilters levelFilters)
        {
            switch (action)
            {
                case Actions.RGBFade:
                    // In dual-level view, with UnusedLvl absent from the filters, both levels can
                    // be chosen as a pair.
                    if (view == be.cyladex.nbtbase.constants.Views.DualLvl && !levelFilters.HasFlag(LevelFilters.UnusedLvl))
                    {
                        return new TupleRangeByteValue(1, 100, 0, true);
                    }
                    // In dual-level view with UnusedLvl set, only the fixed pair (100, 0) is
                    // offered.
                    if (view == Views.DualLvl)
                    {
                        return new SinglePossibleValue<Tuple<byte, byte>>(new Tuple<byte, byte>(100, 0));
                    }
                    // Outside dual-level view a single byte level is offered.
                    return new RangeByteValue(0, 100 + 1, true);
                case Actions.RGBSet:
                    // In dual-level view each chosen colour is paired with black as the opposite
                    // colour. This matches SetValue, which also writes black as the opposite
                    // colour in that view.
                    return view == Views.DualLvl ? 
                        new AnyPossibleValueOfT<Color>().Transform(x => new Tuple<Color, Color>(x, Color.Black)) :
                        new AnyPossibleValueOfT<Color>();
                case Actions.ScenarioChoose:
                    // ScenarioChoose always pairs the colour with black, whatever the view.
                    return new AnyPossibleValueOfT<Color>().Transform(x => new Tuple<Color, Color>(x, Color.Black));
                case Actions.ScenarioBlink:
                case Actions.ScenarioToggle:
                case Actions.Disable:
                case Actions.Enable:
                case Actions.Cancel:
                    return NoPossibleValues.Instance;
                default:
                    throw new NotImplementedException("");
            }
        }

        /// <summary>
        /// Only FadeIn and FadeOut have a value set. None maps to no values, and any other flag
        /// throws.
        /// </summary>
        private IPossibleValues GetPossbleValues(AdditionalProperties prop, Actions action)
        {
            if (prop == AdditionalProperties.None)
            {
                return NoPossibleValues.Instance;
            }
            else if(prop == AdditionalProperties.FadeIn || prop == AdditionalProperties.FadeOut)
            {
                return GetPossibleValuesForFadeSpeed(action);
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Disable, Enable and ScenarioBlink carry no fade speed. Every other action can take any
        /// FadeSpeed member.
        /// </summary>
        private IPossibleValues GetPossibleValuesForFadeSpeed(Actions action)
        {
            switch (action)
            {
                case Actions.Disable:
                case Actions.Enable:
                case Actions.ScenarioBlink:
                    {
                        return NoPossibleValues.Instance;
                    }
                default:
                    return new EnumValuesT<FadeSpeed>();
            }
        }

        /// <summary>
        /// Offers two conditions, a thermometer reading and an RGB colour, each with its allowed
        /// values and its allowed operators.
        /// </summary>
        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[]
            {
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.ThermometerDegree,
                                                                                GetPossbleValues(ConditionPropertie.ThermometerDegree),
                                                                                GetPossibleOperators(ConditionPropertie.ThermometerDegree)),
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.RGB_COLOR,
                                                                                GetPossbleValues(ConditionPropertie.RGB_COLOR),
                                                                                GetPossibleOperators(ConditionPropertie.RGB_COLOR)),
            };
        }

        /// <summary>
        /// The operators come from the PossibleConditionalOperatorsAttribute placed on the
        /// condition's enum member.
        /// </summary>
        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
        {
            return new ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }

        /// <summary>
        /// The temperature condition takes a byte range, and the colour condition takes any Color.
        /// </summary>
        private IPossibleValues GetPossbleValues(ConditionPropertie action)
        {
            switch (action)
            {
                case ConditionPropertie.RGB_COLOR:
                    return new AnyPossibleValueOfT<Color>();
                case ConditionPropertie.ThermometerDegree:
                    return new RangeByteValue(0, 100 + 1);
                default:
                    throw new NotImplementedException("");
            }
        }

        /// <summary>
        /// The resource string is resolved against the device's function code cast to Functions.
        /// </summary>
        public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation)
        {
            string res = action.GetResourceString(translation, (Functions)device.Fnc); 
            return res;
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation)
        {
            return condition.GetResourceString(translation, (Functions)device.Fnc);
        }

        /// <summary>
        /// Formats each value shape produced by GetValue. For example, byte 42 gives "42 %", the
        /// pair (80, 20) gives "80 % / 20 %", and a Color pair joins both colour strings with " /
        /// ".
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is byte)
            {
                return value.ToString() + " %";
            }
            if (value is Tuple<byte, byte>)
            {
                var tuple = (Tuple<byte, byte>)value;
                var everything = tuple.Item1.ToString() + " %";
                // An opposite level of 0 is shown with the translated text for Level.L0 instead of
                // "0 %". GetValue turns a stored 254 into 0, so that case is shown this way too.
                if (tuple.Item2 == 0)
                {
                    return $"{everything} / {Level.L0.GetResourceString(translation, (Functions)device.Fnc, action, device.Address)}";
                }
                return $"{everything} / {tuple.Item2} %";
            }
            if( value is Color) {
                return ((Color)value).ToString();
            }
            if (value is Tuple<Color, Color>) {
                var tuple = (Tuple<Color, Color>)value;
                return $"{tuple.Item1.ToString()} / {tuple.Item2.ToString()}";
            }

            return value.ToString();
        }

        /// <summary>
        /// Level values get the translation used for the DimValue action. Any other value falls
        /// back to ToString.
        /// </summary>
        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if(value is Level)
            {
                var lvl = (Level)value;
                return lvl.GetResourceString(translation, (Functions)device.Fnc, Actions.DimValue, device.Address);
            }
            return value.ToString();
        }

        /// <summary>
        /// A FadeSpeed is translated only when the property is FadeIn or FadeOut. Otherwise it is
        /// shown through ToString, like any other value.
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is FadeSpeed)
            {
                var speed = (FadeSpeed)value;
                if (prop == AdditionalProperties.FadeIn || prop == AdditionalProperties.FadeOut)
                {
                    return speed.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
                }
            }
            return value.ToString();
        }

        /// <summary>
        /// The branch order matters. An RGBSet action wins over an RGB_COLOR condition, which in
        /// turn wins over the ScenarioChoose and RGBFade checks. This method is not read-only: it
        /// can overwrite fncSel's opposite colour or opposite level before returning.
        /// </summary>
        public object GetValue(TTFncSet fncSel)
        {
            if (fncSel.Act == Actions.RGBSet)
            {
                if (fncSel.OppositLvl != null)
                {
                    // An opposite level that is a single byte equal to 254 is overwritten with
                    // black, so the returned pair always holds a real opposite colour.
                    if (fncSel.OppositLvl.Length == 1 && fncSel.OppositLvl[0] == 254)
                    {
                        fncSel.SetOppositRgbColor(Color.Black);
                    }
                    // When an opposite level is present, the value is returned as a (colour,
                    // opposite colour) pair, which matches the dual-level shape that
                    // GetPossbleValues offers.
                    return Tuple.Create(fncSel.GetRgbColor(), fncSel.GetOppositRgbColor());
                }
                return fncSel.GetRgbColor();
            }
            if (fncSel.Condition == ConditionPropertie.RGB_COLOR)
            {
                return fncSel.GetRgbColor();
            }
            // ScenarioChoose always returns a colour pair.
            if (fncSel.Act == Actions.ScenarioChoose)
            {
                if (fncSel.OppositLvl.Length == 1 && fncSel.OppositLvl[0] == 254)
                {
                    fncSel.SetOppositRgbColor(Color.Black);
                }
                return Tuple.Create(fncSel.GetRgbColor(), fncSel.GetOppositRgbColor());
            }
            // RGBFade returns a (level, opposite level) pair when an opposite level exists, and
            // otherwise the plain level.
            if (fncSel.Act == Actions.RGBFade)
            {
                if (fncSel.OppositLvl != null)
                {
                    // A stored 254 is rewritten to 0 inside fncSel itself. For example, Lvl 60
                    // with OppositLvl {254} returns (60, 0) and leaves OppositLvl as {0}.
                    if (fncSel.OppositLvl[0] == 254)
                    {
                        fncSel.OppositLvl[0] = 0;
                    }

                    return Tuple.Create(fncSel.Lvl, fncSel.OppositLvl[0]);
                }
                return fncSel.Lvl;
            }
            return fncSel.Lvl;
        }

        /// <summary>
        /// Reads the fade speed for FadeIn or FadeOut. Any other property throws
        /// NotImplementedException.
        /// </summary>
        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            if (prop == AdditionalProperties.FadeIn)
            {
                return fncSel.GetFadeIn();
            }
            if (prop == AdditionalProperties.FadeOut)
            {
                return fncSel.GetFadeOut();
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Writes a chosen main value back into fncSel. The early return compares by reference with
        /// the NoPossibleValues singleton, so actions that take no value leave fncSel unchanged.
        /// </summary>
        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            if (value == NoPossibleValues.Instance)
            {
                return;
            }

            // Raw colour bytes set the colour. Black is then written as the opposite colour in
            // dual-level view or for ScenarioChoose, the same cases in which GetPossbleValues
            // pairs the colour with black.
            if(value is byte[])
            {
                var colorBytes = (byte[])value;
                fncSel.SetRgbColor(colorBytes);
                if (view == Views.DualLvl || fncSel.Act == Actions.ScenarioChoose)
                {
                    fncSel.SetOppositRgbColor(Color.Black);
                }
            } else if (value is Color)
            {
                var color = (Color)value;
                fncSel.SetRgbColor(color);
                if (view == Views.DualLvl)
                {
                    fncSel.SetOppositRgbColor(Color.Black);
                }
            }else if(value is byte)
            {
            }
            else if (value is Tuple<byte, byte>)
            {
                // The dual-level fade pair carries the level and the opposite level.
                var levels = (Tuple<byte, byte>)value;
                // A single-element OppositLvl array is created, which is the shape that GetValue
                // reads back through OppositLvl[0].
                fncSel.Lvl = levels.Item1;
                fncSel.OppositLvl = new byte[] { levels.Item2 };
            }
            else
            {
                // Types other than byte[], Color, byte and a byte pair are rejected.
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Stores a fade speed for FadeIn or FadeOut. The value must be a FadeSpeed, or the cast
        /// throws InvalidCastException. Any other property is ignored without an error, unlike the
        /// matching GetValue overload, which throws.
        /// </summary>
        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
        {
            if(prop == AdditionalProperties.FadeIn)
            {
                fncSel.SetFadeIn((FadeSpeed)value);
                return;
            }
            if(prop == AdditionalProperties.FadeOut)
            {
                fncSel.SetFadeOut((FadeSpeed)value);
                return;
            }
        }
    }
}
