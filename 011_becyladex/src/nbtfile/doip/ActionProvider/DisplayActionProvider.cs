/*
 * Describes, for the display function, which actions can be configured, what values each accepts
 * and which extra properties each carries, and moves those values in and out of a TTFncSet's Lvl
 * and Opt fields. A static constructor reads each action's AdditionalPropertieForActionAttribute
 * once into a dictionary. GetPossibleActions pairs every listed action with its value set from
 * GetPossbleValues(Actions) and with a property map from GetAdditionalProperties, which reads that
 * dictionary. GetValue and SetValue carry the main value through Lvl and the Mode property through
 * Opt, while GetTextForValue turns Level values into translated text. Any action or property
 * outside the handled sets throws NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    public class DisplayActionProvider : IActionProvider
    {
        /// <summary>
        /// Every attribute lookup in the static constructor passes this same function, DISPLAY.
        /// </summary>
        public Functions Function => Functions.DISPLAY;

        /// <summary>
        /// Keyed by action, holding the attribute read for DISPLAY. An entry may be null, which
        /// GetAdditionalProperties treats as no extra properties. Only the nineteen actions filled
        /// in below are keys, so indexing with any other action throws KeyNotFoundException.
        /// </summary>
        private static Dictionary<Actions, AdditionalPropertieForActionAttribute> _attributesChach;

        /// <summary>
        /// Runs once before first use, so the attribute lookups are not repeated on every
        /// GetPossibleActions call.
        /// </summary>
        static DisplayActionProvider()
        {
            _attributesChach = new Dictionary<Actions, AdditionalPropertieForActionAttribute>();
            _attributesChach[Actions.ANIMATION_ADVANCED] = Actions.ANIMATION_ADVANCED.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.DISPLAY);
            _attributesChach[Actions.ANIMATION_LEFT] = Actions.ANIMATION_LEFT.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.DISPLAY);
            _attributesChach[Actions.ANIMATION_RIGHT] = Actions.ANIMATION_RIGHT.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.DISPLAY);
            _attributesChach[Actions.ANIMATION_UP] = Actions.ANIMATION_UP.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.DISPLAY);
            _attributesChach[Actions.FORGROUND_SELECT] = Actions.FORGROUND_SELECT.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.DISPLAY);
            _attributesChach[Actions.ACTION_CALL_MATRIX] = Actions.ACTION_CALL_MATRIX.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.DISPLAY);
            _attributesChach[Actions.LOAD_PROJECT_DOWN] = Actions.LOAD_PROJECT_DOWN.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.DISPLAY);
            _attributesChach[Actions.BACKGROUND_IMAGE_ADVANCED] = Actions.BACKGROUND_IMAGE_ADVANCED.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.DISPLAY);
            _attributesChach[Actions.BACKGROUND_SELECT] = Actions.BACKGROUND_SELECT.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.DISPLAY);
            _attributesChach[Actions.BACKGROUND] = Actions.BACKGROUND.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.DISPLAY);
            _attributesChach[Actions.ANIMATION_STOP_ADVANCED] = Actions.ANIMATION_STOP_ADVANCED.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.DISPLAY);
            _attributesChach[Actions.BRIGHTNESS_SELECT] = Actions.BRIGHTNESS_SELECT.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.DISPLAY);
            _attributesChach[Actions.BACKLIGHT_INTENSITY_SELECT] = Actions.BACKLIGHT_INTENSITY_SELECT.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.DISPLAY);
            _attributesChach[Actions.ANIMATION_DOWN] = Actions.ANIMATION_DOWN.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.DISPLAY);
            _attributesChach[Actions.FORGROUND] = Actions.FORGROUND.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.DISPLAY);
            _attributesChach[Actions.RESET] = Actions.RESET.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.DISPLAY);
            _attributesChach[Actions.SHUTDOWN_SYSTEM] = Actions.SHUTDOWN_SYSTEM.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.DISPLAY);
            _attributesChach[Actions.PING] = Actions.PING.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.DISPLAY);
            _attributesChach[Actions.ACTION_VECTOR] = Actions.ACTION_VECTOR.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.DISPLAY);
        }

        /// <summary>
        /// Returns one tuple per display action in a fixed order: the action, its main value set
        /// and its extra-property map. The device, view, levelFilters and doip arguments are not
        /// read, so every device gets the same list. Each action listed here needs a case in
        /// GetPossbleValues(Actions) and an entry in the static cache, or this call throws.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, be.cyladex.nbtbase.constants.Views view, LevelFilters levelFilters, DoipTable doip)
        {
            return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[]
            {
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.ANIMATION_ADVANCED, GetPossbleValues(Actions.ANIMATION_ADVANCED),GetAdditionalProperties(Actions.ANIMATION_ADVANCED)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.ANIMATION_LEFT, GetPossbleValues(Actions.ANIMATION_LEFT),GetAdditionalProperties(Actions.ANIMATION_LEFT)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.ANIMATION_RIGHT, GetPossbleValues(Actions.ANIMATION_RIGHT),GetAdditionalProperties(Actions.ANIMATION_RIGHT)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.ANIMATION_UP, GetPossbleValues(Actions.ANIMATION_UP),GetAdditionalProperties(Actions.ANIMATION_UP)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.FORGROUND_SELECT, GetPossbleValues(Actions.FORGROUND_SELECT),GetAdditionalProperties(Actions.FORGROUND_SELECT)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.ACTION_CALL_MATRIX, GetPossbleValues(Actions.ACTION_CALL_MATRIX),GetAdditionalProperties(Actions.ACTION_CALL_MATRIX)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.LOAD_PROJECT_DOWN, GetPossbleValues(Actions.LOAD_PROJECT_DOWN),GetAdditionalProperties(Actions.LOAD_PROJECT_DOWN)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.BACKGROUND_IMAGE_ADVANCED, GetPossbleValues(Actions.BACKGROUND_IMAGE_ADVANCED),GetAdditionalProperties(Actions.BACKGROUND_IMAGE_ADVANCED)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.BACKGROUND_SELECT, GetPossbleValues(Actions.BACKGROUND_SELECT),GetAdditionalProperties(Actions.BACKGROUND_SELECT)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.BACKGROUND, GetPossbleValues(Actions.BACKGROUND),GetAdditionalProperties(Actions.BACKGROUND)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.ANIMATION_STOP_ADVANCED, GetPossbleValues(Actions.ANIMATION_STOP_ADVANCED),GetAdditionalProperties(Actions.ANIMATION_STOP_ADVANCED)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.BRIGHTNESS_SELECT, GetPossbleValues(Actions.BRIGHTNESS_SELECT),GetAdditionalProperties(Actions.BRIGHTNESS_SELECT)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.BACKLIGHT_INTENSITY_SELECT, GetPossbleValues(Actions.BACKLIGHT_INTENSITY_SELECT),GetAdditionalProperties(Actions.BACKLIGHT_INTENSITY_SELECT)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.ANIMATION_DOWN, GetPossbleValues(Actions.ANIMATION_DOWN),GetAdditionalProperties(Actions.ANIMATION_DOWN)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.FORGROUND, GetPossbleValues(Actions.FORGROUND),GetAdditionalProperties(Actions.FORGROUND)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.RESET, GetPossbleValues(Actions.RESET),GetAdditionalProperties(Actions.RESET)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.SHUTDOWN_SYSTEM, GetPossbleValues(Actions.SHUTDOWN_SYSTEM),GetAdditionalProperties(Actions.SHUTDOWN_SYSTEM)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.PING, GetPossbleValues(Actions.PING),GetAdditionalProperties(Actions.PING)),
                    new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.ACTION_VECTOR, GetPossbleValues(Actions.ACTION_VECTOR),GetAdditionalProperties(Actions.ACTION_VECTOR))
                };
        }

        /// <summary>
        /// Builds a new dictionary on each call, so a caller that changes the result does not
        /// affect another caller's copy.
        /// </summary>
        private IDictionary<AdditionalProperties, IPossibleValues> GetAdditionalProperties(Actions action)
        {
            IDictionary<AdditionalProperties, IPossibleValues> result = new Dictionary<AdditionalProperties, IPossibleValues>();

            // The indexer throws for an action missing from the static cache, before the null
            // check is reached.
            AdditionalPropertieForActionAttribute addProps = _attributesChach[action];
            // An action whose attribute is absent gets an empty map rather than an error.
            if (addProps == null)
                return result;

            // Walks every member of AdditionalProperties and keeps those whose flag is set in the
            // attribute's mask; a mask of Mode | MATRIX_IO yields two entries. HasFlag is true for
            // a zero-valued member, so such a member, if the enum defines one, is always kept.
            foreach (var prop in Enum.GetValues(typeof(AdditionalProperties)).OfType<AdditionalProperties>().Where(x => addProps.AdditionalProperties.HasFlag(x)))
            {
                result[prop] = GetPossbleValues(prop, action);
            }

            return result;
        }

        /// <summary>
        /// Maps an extra property to its allowed values: three properties take no value, and Mode
        /// takes any byte from 0 to 255.
        /// </summary>
        private IPossibleValues GetPossbleValues(AdditionalProperties prop, Actions action)
        {
            if (prop == AdditionalProperties.MULTIPLE_LEVEL_WITHOUT_FILTERS)
                return NoPossibleValues.Instance;
            else if (prop == AdditionalProperties.SYSTEM_SOFT_BUTTON)
                return NoPossibleValues.Instance;
            else if (prop == AdditionalProperties.MATRIX_IO)
                return NoPossibleValues.Instance;
            else if (prop == AdditionalProperties.Mode)
                return new RangeByteValue(0, 255);

            // A property named by an attribute but not handled above makes
            // GetAdditionalProperties, and so GetPossibleActions, throw.
            throw new NotImplementedException();
        }

        /// <summary>
        /// The display function offers no conditions: the result is an empty array, and device is
        /// not read.
        /// </summary>
        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[0];
        }

        /// <summary>
        /// Main value set per action. Most actions offer Level values, while LOAD_PROJECT_DOWN and
        /// BACKLIGHT_INTENSITY_SELECT offer bytes. GetValue must return the same type for the same
        /// action, so a change here needs a matching change there.
        /// </summary>
        private IPossibleValues GetPossbleValues(Actions action)
        {
            switch (action)
            {
                // These actions offer only the single Level INVOKE.
                case Actions.ACTION_CALL_MATRIX:
                case Actions.FORGROUND:
                case Actions.BACKGROUND:
                    return new SinglePossibleValue<Level>(Level.INVOKE);

                // These actions choose between Level.UP and Level.DOWN.
                case Actions.ANIMATION_STOP_ADVANCED:
                case Actions.ANIMATION_LEFT:
                case Actions.ANIMATION_RIGHT:
                case Actions.ANIMATION_UP:
                case Actions.ANIMATION_DOWN:
                case Actions.ANIMATION_ADVANCED:
                case Actions.BACKGROUND_IMAGE_ADVANCED:
                case Actions.BRIGHTNESS_SELECT:
                    return new ArrayPossibleValuesT<Level>(new Level[] { Level.UP, Level.DOWN });

                // A single fixed byte, 5. SetValue stores a byte in Lvl unchanged.
                case Actions.LOAD_PROJECT_DOWN:
                    return new SinglePossibleValue<byte>(5);

                // Selection actions step with Level.NEXT or Level.PREVIOUS.
                case Actions.BACKGROUND_SELECT:
                case Actions.FORGROUND_SELECT:
                    return new ArrayPossibleValuesT<Level>(new Level[] { Level.NEXT, Level.PREVIOUS });

                // No value to choose, although GetValue still decodes Lvl as a Level for these
                // actions.
                case Actions.RESET:
                case Actions.SHUTDOWN_SYSTEM:
                case Actions.PING:
                case Actions.ACTION_VECTOR:
                    return NoPossibleValues.Instance;
                // A byte from 0 to 10, which GetValue hands back as the raw Lvl.
                case Actions.BACKLIGHT_INTENSITY_SELECT:
                    return new RangeByteValue(0, 10);

            }
            // Reached by any action without a case above, including any action added to
            // GetPossibleActions without one.
            throw new NotImplementedException("");
        }

        public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation)
        {
            // The label is the action's resource string, looked up for the device's own function.
            return action.GetResourceString(translation, device.Fnc);
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation)
        {
            return condition.GetResourceString(translation, device.Fnc);
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            // A Level is translated with the action and the device address as context, and
            // anything else uses ToString. A null value fails the type test and then throws at
            // ToString.
            if (value is Level)
            {
                var level = (Level)value;
                return level.GetResourceString(translation, device.Fnc, action, device.Address);
            }
            else
                return value.ToString();
        }

        /// <summary>
        /// Extra-property values such as the Mode byte are shown with plain ToString, without
        /// translation.
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            return value.ToString();
        }

        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is Level)
            {
                var level = (Level)value;
                // Condition values borrow EVENT_CONDITION as the action context for the Level
                // translation.
                return level.GetResourceString(translation, device.Fnc, Actions.EVENT_CONDITION,device.Address);
            }
            else
                return value.ToString();
        }

        /// <summary>
        /// Reads the stored main value back in the type GetPossbleValues offers for the action. For
        /// example, ANIMATION_UP with Lvl holding (byte)Level.UP gives Level.UP, and
        /// BACKLIGHT_INTENSITY_SELECT with Lvl 7 gives 7.
        /// </summary>
        public object GetValue(TTFncSet fncSel)
        {
            if (fncSel.Act == Actions.ANIMATION_ADVANCED ||
                fncSel.Act == Actions.ANIMATION_LEFT||
                fncSel.Act == Actions.ANIMATION_RIGHT||
                fncSel.Act == Actions.ANIMATION_UP||
                fncSel.Act == Actions.BACKGROUND_IMAGE_ADVANCED ||
                fncSel.Act == Actions.ANIMATION_STOP_ADVANCED||
                fncSel.Act == Actions.BRIGHTNESS_SELECT ||
                fncSel.Act == Actions.ANIMATION_DOWN||
                fncSel.Act == Actions.ACTION_CALL_MATRIX ||
                fncSel.Act == Actions.BACKGROUND ||
                fncSel.Act == Actions.FORGROUND ||
                fncSel.Act == Actions.FORGROUND_SELECT ||
                fncSel.Act == Actions.BACKGROUND_SELECT ||
                fncSel.Act == Actions.RESET ||
                fncSel.Act == Actions.SHUTDOWN_SYSTEM ||
                fncSel.Act == Actions.PING ||
                fncSel.Act == Actions.ACTION_VECTOR
                )
            {
                // The cast does not check that Lvl holds a defined Level. RESET, PING and the
                // other no-value actions are decoded this way too.
                return (Level)fncSel.Lvl;
            }
            else if (
                fncSel.Act == Actions.LOAD_PROJECT_DOWN ||
                fncSel.Act == Actions.BACKLIGHT_INTENSITY_SELECT
                )
            {
                // Returned as stored in Lvl, not converted to Level.
                return fncSel.Lvl;
            }
            else
                throw new NotImplementedException("");
        }

        /// <summary>
        /// Of the extra properties, only Mode has storage, in Opt; the rest throw.
        /// </summary>
        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            if (prop == AdditionalProperties.Mode)
                return fncSel.Opt;

            throw new NotImplementedException();
        }

        /// <summary>
        /// Writes the main value into Lvl. A Level is stored as its byte value and a byte is stored
        /// directly. Any other boxed type, such as an int, throws, so callers must pass a byte for
        /// byte-valued actions. The view argument is not read.
        /// </summary>
        public void SetValue(TTFncSet fncSel, object value, be.cyladex.nbtbase.constants.Views view)
        {
            if (value is Level)
            {
                var level = (Level)value;
                fncSel.Lvl = (byte)level;
            }
            else if (value is byte)
            {
                var level = (byte)value;
                fncSel.Lvl = level;
            }
            else
                throw new NotImplementedException("");
        }

        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
        {
            // The unboxing cast needs a boxed byte; a boxed int throws InvalidCastException even
            // when its value fits in a byte.
            if (prop == AdditionalProperties.Mode)
                fncSel.Opt = (byte)value;
            else
                throw new NotImplementedException();
        }
    }
}
