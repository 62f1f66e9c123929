/*
 * Describes what a tunable-white device can be asked to do or be tested for, and converts the
 * chosen values to and from a TTFncSet record. A static cache maps each supported action to its
 * additional-property attribute, so GetPossibleActions can pair each action's main value set with
 * a map of the extra properties that action takes. GetValue and SetValue move data between the
 * record and plain objects (byte, Tuple<byte, byte>, Level, short, FadeSpeed, TTAdres), and the
 * GetTextForValue overloads format those same object shapes for display. The two must agree on
 * shapes: a value written by SetValue is read back by GetValue in the form the text methods
 * expect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    public class TunableWhiteActionProvider : IActionProvider
    {
        /// <summary>
        /// Holds exactly the ten actions returned by GetPossibleActions, each resolved for
        /// Functions.tunablewhite; an entry may be null, which GetAdditionalProperties treats as no
        /// extra properties, while looking up an action not listed here throws
        /// KeyNotFoundException.
        /// </summary>
        static Dictionary<Actions, AdditionalPropertieForActionAttribute> _attributesChach;

        /// <summary>
        /// Runs once before first use, so each later GetAdditionalProperties call is only a
        /// dictionary lookup.
        /// </summary>
        static TunableWhiteActionProvider()
        {
            _attributesChach = new Dictionary<Actions, AdditionalPropertieForActionAttribute>();
            _attributesChach[Actions.SetColorTempUltradimmerWhite] = Actions.SetColorTempUltradimmerWhite.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.tunablewhite);
            _attributesChach[Actions.TWB] = Actions.TWB.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.tunablewhite);
            _attributesChach[Actions.SetSchedualeWhite] = Actions.SetSchedualeWhite.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.tunablewhite);
            _attributesChach[Actions.TWInfrared] = Actions.TWInfrared.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.tunablewhite);
            _attributesChach[Actions.RGBW_HSV] = Actions.RGBW_HSV.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.tunablewhite);
            _attributesChach[Actions.RGBW_RGB] = Actions.RGBW_RGB.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.tunablewhite);
            _attributesChach[Actions.SetColorTemperatureWhite] = Actions.SetColorTemperatureWhite.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.tunablewhite);
            _attributesChach[Actions.SetBrightnessWhite] = Actions.SetBrightnessWhite.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.tunablewhite);
            _attributesChach[Actions.SetColorHUEWhite] = Actions.SetColorHUEWhite.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.tunablewhite);
            _attributesChach[Actions.TWTemp] = Actions.TWTemp.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.tunablewhite);
        }

        public Functions Function { get { return Functions.tunablewhite; } }

        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions
            (TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
            // Returns ten entries in fixed order; SetColorTempUltradimmerWhite gets an empty
            // property map directly, the other nine read theirs from the cached attribute, and
            // only that property lookup uses device and doip.
            return new[]{
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.SetColorTempUltradimmerWhite, GetPossbleValues(Actions.SetColorTempUltradimmerWhite, view), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.TWB, GetPossbleValues(Actions.TWB, view), GetAdditionalProperties(Actions.TWB, device, doip)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.SetSchedualeWhite, GetPossbleValues(Actions.SetSchedualeWhite, view), GetAdditionalProperties(Actions.SetSchedualeWhite, device, doip)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.TWInfrared, GetPossbleValues(Actions.TWInfrared, view), GetAdditionalProperties(Actions.TWInfrared, device, doip)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.RGBW_HSV, GetPossbleValues(Actions.RGBW_HSV, view), GetAdditionalProperties(Actions.RGBW_HSV, device, doip)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.RGBW_RGB, GetPossbleValues(Actions.RGBW_RGB, view), GetAdditionalProperties(Actions.RGBW_RGB, device, doip)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.SetColorTemperatureWhite, GetPossbleValues(Actions.SetColorTemperatureWhite, view), GetAdditionalProperties(Actions.SetColorTemperatureWhite, device, doip)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.SetBrightnessWhite, GetPossbleValues(Actions.SetBrightnessWhite, view), GetAdditionalProperties(Actions.SetBrightnessWhite, device, doip)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.SetColorHUEWhite, GetPossbleValues(Actions.SetColorHUEWhite, view), GetAdditionalProperties(Actions.SetColorHUEWhite, device, doip)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.TWTemp, GetPossbleValues(Actions.TWTemp, view), GetAdditionalProperties(Actions.TWTemp, device, doip)),
            };
        }

        /// <summary>
        /// Builds one entry per property flag set on the action's cached attribute. Example: an
        /// attribute carrying FadeIn and FadeOut yields two entries, each filled by
        /// GetPossibleValuesForFadeSpeed for that action.
        /// </summary>
        private IDictionary<AdditionalProperties, IPossibleValues> GetAdditionalProperties(Actions action, TTDevice device, DoipTable doip)
        {
            var possbileValues = new Dictionary<AdditionalProperties, IPossibleValues>();

            var addProps = _attributesChach[action];
            if (addProps == null)
                return possbileValues;

            // Every defined AdditionalProperties member whose bits are all set in the attribute's
            // flags is included, so each one needs a branch in the property overload of
            // GetPossbleValues.
            foreach (AdditionalProperties prop in Enum.GetValues(typeof(AdditionalProperties)).OfType<AdditionalProperties>().Where(x=>addProps.AdditionalProperties.HasFlag(x)))
            {
                possbileValues[prop] = GetPossbleValues(prop,action, device, doip);
            }
            return possbileValues;
        }

        /// <summary>
        /// Maps one additional property to the values it may take; a property with no branch throws
        /// NotImplementedException, so a new flag placed on an action attribute must be handled
        /// here.
        /// </summary>
        private IPossibleValues GetPossbleValues(AdditionalProperties prop, Actions action, TTDevice device, DoipTable doip)
        {
            if (prop == AdditionalProperties.None)
                return NoPossibleValues.Instance;

            if (prop == AdditionalProperties.FadeIn || prop == AdditionalProperties.FadeOut)
            {
                return GetPossibleValuesForFadeSpeed(action);
            }
            if (prop == AdditionalProperties.DaylightSchedule)
            {
                // Daylight schedule choices are the addresses of dayLightCurve functions under the
                // device's Centrale, looked up in the doip table.
                return new FunctionAdressesPossibleValues(Functions.dayLightCurve, device.Centrale, doip);
            }
            if (prop == AdditionalProperties.TemperatureColor)
            {
                // The range starts at the device's start temperature and its width is stop minus
                // start cast to short; for example start 2700 and stop 6500 give a width of 3800.
                return new RangeShortValue(device.GetStartTemperatureColor(), (short)(device.GetStopTemperatureColor() - device.GetStartTemperatureColor()), 100, false);
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// The three direct set actions take no fade choice; every other action offers the full
        /// FadeSpeed enum.
        /// </summary>
        private IPossibleValues GetPossibleValuesForFadeSpeed(Actions action)
        {
            switch (action)
            {
                case Actions.SetColorTemperatureWhite:
                case Actions.SetBrightnessWhite:
                case Actions.SetColorHUEWhite:
                    return NoPossibleValues.Instance;
                default:
                    return new EnumValuesT<FadeSpeed>();

            }
        }

        /// <summary>
        /// Returns the main value set for an action in the given view; actions outside the listed
        /// cases throw NotImplementedException.
        /// </summary>
        private IPossibleValues GetPossbleValues(Actions action, Views view)
        {
            switch (action)
            {
                case Actions.SetColorTemperatureWhite:
                case Actions.SetBrightnessWhite:
                case Actions.SetColorHUEWhite:
                case Actions.RGBW_HSV:
                case Actions.RGBW_RGB:

                case Actions.TWB:
                case Actions.TWTemp:

                case Actions.SetColorTempUltradimmerWhite:

                    // These actions carry no main value chosen by the user, so SetValue receives
                    // the NoPossibleValues sentinel and leaves the record unchanged.
                    return NoPossibleValues.Instance;

                case Actions.SetSchedualeWhite:
                    return new TupleRangeByteValue(1, 100, 0, true);

                // Infrared takes a value pair in the Tunablewhitev2 view, matching SetValue, which
                // stores the second item in OppositLvl; other views take a single byte.
                case Actions.TWInfrared:
                    if (view == Views.Tunablewhitev2)
                        return new TupleRangeByteValue(1, 100, 0, true);
                    return new RangeByteValue(0, 101, true);

                default:
                    throw new NotImplementedException("");
            }
        }

        /// <summary>
        /// Offers two conditions; their operators are resolved for the device's own Fnc value cast
        /// to Functions, not for the fixed Function property.
        /// </summary>
        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions
            (TTDevice device)
        {
            return new[]{
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.TunableWhite, GetPossbleValues(ConditionPropertie.TunableWhite, device),GetPossibleOperators(ConditionPropertie.TunableWhite, (Functions)device.Fnc)),
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.TunableWhiteTemperatureColor, GetPossbleValues(ConditionPropertie.TunableWhiteTemperatureColor, device),GetPossibleOperators(ConditionPropertie.TunableWhiteTemperatureColor, (Functions)device.Fnc))
            };
        }

        private IPossibleValues GetPossbleValues(ConditionPropertie action, TTDevice device)
        {
            switch (action)
            {
                case ConditionPropertie.TunableWhite:
                    return new RangeByteValue(0, 101);
                case ConditionPropertie.TunableWhiteTemperatureColor:
                    return new RangeShortValue(device.GetStartTemperatureColor(), (short)(device.GetStopTemperatureColor() - device.GetStartTemperatureColor()), 100, false);
                default:
                    throw new NotImplementedException("");
            }
        }

        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition, Functions func)
        {
            // The allowed operators are the RequiredOperators listed on the condition's
            // PossibleConditionalOperatorsAttribute, resolved for the given function.
            return new ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>(func).RequiredOperators);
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
        /// Formats an action value. Example: byte 45 gives "45 %"; Tuple(45, 30) gives "45 % / 30
        /// %"; Tuple(45, 0) gives "45 % / " followed by the translated Level.OFF text.
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is byte)
            {
                return string.Concat(value.ToString(), " %");
            }
            // A pair is what GetValue returns when the record has an OppositLvl array.
            var tuple = value as Tuple<byte, byte>;
            if (tuple != null)
            {
                string part1 = string.Concat(tuple.Item1.ToString(), " %");
                if (tuple.Item2 == 0)
                {
                    return string.Concat(part1, " / ", Level.OFF.GetResourceString(translation, (Functions)device.Fnc, action, device.Address));
                }
                return string.Concat(part1, " / ", tuple.Item2, " %");
            }


            // Any other shape, such as a short temperature, falls back to its ToString text.
            return value.ToString();
        }

        /// <summary>
        /// Level values are translated with Actions.SetTimer as the action context; other values
        /// use ToString.
        /// </summary>
        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is Level)
            {
                Level level = (Level)value;
                return level.GetResourceString(translation, (Functions)device.Fnc, Actions.SetTimer, device.Address);
            }
            return value.ToString();
        }

        /// <summary>
        /// A FadeSpeed is translated only when shown for FadeIn or FadeOut; any other combination
        /// falls through to ToString.
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is FadeSpeed)
            {
                var fadeSpeed = (FadeSpeed)value;
                if (prop == AdditionalProperties.FadeIn || prop == AdditionalProperties.FadeOut)
                    return fadeSpeed.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);

            }
            return value.ToString();
        }

        /// <summary>
        /// Returns a Tuple(Lvl, OppositLvl[0]) when OppositLvl is present and a plain byte
        /// otherwise; a present array is read at index 0, so it must hold at least one element.
        /// </summary>
        public object GetValue(TTFncSet fncSel)
        {
            if (fncSel.OppositLvl != null)
            {
                // Rewrites the stored byte in place before reading it, so the record itself
                // changes. Example: Lvl 80 with OppositLvl {0xFE} becomes {0} and returns
                // Tuple(80, 0).
                if (fncSel.OppositLvl[0] == 0xFE)
                    fncSel.OppositLvl[0] = 0;
                return new Tuple<byte, byte>(fncSel.Lvl, fncSel.OppositLvl[0]);
            }
            return fncSel.Lvl;
        }

        /// <summary>
        /// Reads one additional property from the record in the shape SetValue(fncSel, value, prop)
        /// writes it; an unhandled property throws NotImplementedException.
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
            if (prop == AdditionalProperties.TemperatureColor)
            {
                return fncSel.GetTemperatureColor();
            }
            if (prop == AdditionalProperties.DaylightSchedule)
            {
                return fncSel.GetDayLightCurve();
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Writes a main action value into the record; the sentinel is compared by reference and
        /// leaves the record as it is, and a value of any shape not handled below throws
        /// NotImplementedException.
        /// </summary>
        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            if (value == NoPossibleValues.Instance)
                return;

            if (value is byte)
            {
                byte lvl = (byte)value;
                fncSel.Lvl = lvl;
                // In the v2 view a single zero byte is stored, so GetValue later returns
                // Tuple(lvl, 0) rather than a plain byte; in other views the array is cleared and
                // GetValue returns lvl alone.
                if(view == Views.Tunablewhitev2)
                    fncSel.OppositLvl = new byte[1];
                else
                    fncSel.OppositLvl = null;
                return;
            }
            var tuple = value as Tuple<byte, byte>;
            if (tuple != null)
            {
                fncSel.Lvl = tuple.Item1;
                // Stores the second item as a one-element array, the form GetValue reads at index
                // 0.
                fncSel.OppositLvl = new[] { tuple.Item2 };
                return;
            }
            if (value is Level)
            {
                Level level = (Level)value;
                // Stores the Level enum's underlying number as the level byte.
                fncSel.Lvl = (byte)level;
                return;
            }
            if(value is short)
            {
                var shortVal = (short)value;
                // A short is treated as a colour temperature and written with SetTemperatureColor,
                // the same setter used for the TemperatureColor property.
                fncSel.SetTemperatureColor(shortVal);
                return;
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// Writes one additional property; the value is cast to the type that property uses, so a
        /// value of another type throws InvalidCastException, while a property with no branch
        /// leaves the record unchanged without error.
        /// </summary>
        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
        {
            if (prop == AdditionalProperties.FadeIn)
            {
                fncSel.SetFadeIn((FadeSpeed)value);
                return;
            }
            if (prop == AdditionalProperties.FadeOut)
            {
                fncSel.SetFadeOut((FadeSpeed)value);
                return;
            }
            if (prop == AdditionalProperties.TemperatureColor)
            {
                fncSel.SetTemperatureColor((short)value);
                return;
            }
            if (prop == AdditionalProperties.DaylightSchedule)
            {
                fncSel.SetDaylightCurve((TTAdres)value);
            }
        }

    }
}
