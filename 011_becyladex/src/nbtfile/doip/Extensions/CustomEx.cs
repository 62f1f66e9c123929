/*
 * Filters the action and condition choices offered for a device down to those that its constraint
 * attributes and a set of device-specific rules allow, and picks default actions, conditions and
 * additional-property values from enum attributes. The UI entry points run the generic constraint
 * filter first. The action variant then applies CustomIsAllowed, which inspects the parent and
 * device function codes and looks up devices in the DoipTable. The constraint and default lookups
 * are keyed by a function, which for the filters is read from the device's mFnc code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile.doip.ActionProvider;
using be.cyladex.nbtfile.doip.motors;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class CustomEx
    {
        public static Tuple<ConditionPropertie,IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] ConstraintPossibleConditionsForUi(this IEnumerable<Tuple<ConditionPropertie,IPossibleValues, IPossibleValuesT<ConditionalOperator>>> list, InputSource inputSource, TTAdres parentAddress, TTAdres deviceAdress, DoipTable doipTable)
        {
            return list.ConstraintPossibleConditions(inputSource, parentAddress, deviceAdress, doipTable).ToArray();
        }

        public static Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] ConstraintPossibleActionsForUi(this IEnumerable<Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>> list,InputSource inputSource,TTAdres parentAddress,
            TTAdres deviceAdress, DoipTable doipTable,int parentOptions)
        {
            // Constraint filtering runs before the custom rules, so CustomIsAllowed only sees
            // entries whose attribute constraints already passed. parentOptions is consulted only
            // by the custom rules.
            return
                list.ConstraintPossibleActions(inputSource, parentAddress, deviceAdress, doipTable).ToList().Where(x =>
                    x.CustomIsAllowed(inputSource, parentAddress, deviceAdress, doipTable, parentOptions)).ToArray();
        }

        public static Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] ConstraintPossibleActions(this IEnumerable<Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>> list,InputSource inputSource,TTAdres parentAddress,TTAdres deviceAdress, DoipTable doipTable)
        {
            // An entry is kept only when every constraint returned for the device's function
            // allows it. An action with no constraints for that function passes, since All is true
            // on an empty sequence.
            return
                list.Where(
                    x =>
                        x.Item1.GetConstraints((Functions)deviceAdress.mFnc).All(
                             y => y.IsAllowed(inputSource, parentAddress, deviceAdress, doipTable,x.Item1))
                )
                    .ToArray();
        }

        public static Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[]
            ConstraintPossibleConditions(
            this IEnumerable<Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>> list,
            InputSource inputSource, TTAdres parentAddress, TTAdres deviceAdress, DoipTable doipTable)
        {
            // Uses the same all-constraints test as for actions, applied to condition properties;
            // a property with no constraints is kept.
            return list.Where(
                    x =>
                        x.Item1.GetConstraints((Functions)deviceAdress.mFnc).All(
                            y => y.IsAllowed(inputSource, parentAddress, deviceAdress, doipTable,x.Item1)))
                .ToArray();
        }

        /// <summary>
        /// Rules are checked in order, the first matching one decides, and anything no rule covers
        /// is allowed. For example, under a Program parent with parentOptions 1, only Off and
        /// ComputerShortcutInteger pass whatever the device is, because that test comes first.
        /// </summary>
        static bool CustomIsAllowed(this Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> value,InputSource inputSource,TTAdres parentAddress,TTAdres deviceAdress, DoipTable doipTable,int parentOptions)
        {
            if (parentAddress.mFnc == (int)Functions.Program && parentOptions == 1)
            {
                if (value.Item1 == Actions.Off)
                {
                    return true;
                }
                if (value.Item1 == Actions.ComputerShortcutInteger)
                {
                    return true;
                }
                return false;
            }
            // This is checked before the Cover branch below, which would otherwise return true for
            // SunMode.
            if (deviceAdress.mFnc == (int)Functions.Cover && value.Item1 == Actions.SunMode)
            {
                return false;
            }
            if (deviceAdress.mFnc == (int) Functions.Led)
            {
                if (value.Item1 == Actions.LedControl)
                {
                    // The action is rejected when every address pair in the values has matching
                    // ends. This also happens when the values hold no such pairs at all.
                    if (value.Item2.GetValues().OfType<Tuple<TTAdres, TTAdres>>().All(x => x.Item1.Equals(x.Item2)))
                    {
                        return false;
                    }
                }

                // For a LED that belongs to a group, EnableDisable is offered only under a
                // Condition or Condition_Step parent.
                if (value.Item1 == Actions.EnableDisable && doipTable.IsPartOfGroup(deviceAdress) &&
                    parentAddress.mFnc != (int) Functions.Condition &&
                    parentAddress.mFnc != (int) Functions.Condition_Step)
                {
                    return false;
                }
                return true;
            }
            if (deviceAdress.mFnc == ((int) Functions.OledDisplay))
            {
                if (value.Item1 ==Actions.SetBackgroundImage|| value.Item1 == Actions.SetBackgroundColor)
                {
                    // OLED actions other than these two fall through the remaining checks and end
                    // up allowed.
                    return doipTable.VideoDoorPhones.Values.Any(x => x.HasCamera);
                    
                }
            }
            if (deviceAdress.mFnc == ((int) Functions.Cover) ||
                deviceAdress.mFnc == ((int) Functions.Impuls))
            {
                if (value.Item1 == Actions.Set_slat_angle|| value.Item1 == Actions.Slide)
                {
                    var motor = doipTable.GetDevice<TTDevice>(deviceAdress);  

                    // If the device is not a TTMotor, including when the lookup finds nothing, the
                    // pattern fails and the return below allows the action.
                    if(motor is TTMotor ttMotor)
                    {
                        return ttMotor.FunctionSetSun.HasDevice();
                    }
                }

                return true;
            }

            if (deviceAdress.mFnc == ((int)Functions.Sensor))
            {
                if (value.Item1 == Actions.SetHvacTemperature || value.Item1 == Actions.SetHvacMode)
                {
                    var sens = doipTable.GetDevice<TTSensor>(deviceAdress);

                    if (sens == null)
                    {
                        return false;
                    }
                    // A sensor reporting one climate control mode, or none, gets neither HVAC
                    // action.
                    return sens.GetClimateControlModes(doipTable.GlbVar).Count() > 1;
                }
            }
            return true;
        }

        public static List<Actions> GetDefaultActions(this IEnumerable<Actions> actions, Functions function)
        {
            // Only actions carrying a DefaultAttribute for the function are kept, sorted by
            // ascending Priority. OrderBy is stable, so equal priorities keep the input order.
            return
                actions.Select(x => new {default1 = x, defAttr = x.GetEnumAttribute<DefaultAttribute>(function)})
                    .Where(x => x.defAttr != null)
                    .OrderBy(x => x.defAttr.Priority)
                    .Select(x => x.default1)
                    .ToList();
        }

        public static List<ConditionPropertie> GetDefaultConditions(this IEnumerable<ConditionPropertie> conditionProperties,
            Functions function)
        {
            // Uses the same selection and ordering as GetDefaultActions, applied to condition
            // properties.
            return
                conditionProperties.Select(x => new {default1 = x, defAttr = x.GetEnumAttribute<DefaultAttribute>(function)})
                    .Where(x => x.defAttr != null)
                    .OrderBy(x => x.defAttr.Priority)
                    .Select(x => x.default1)
                    .ToList();
        }

        public static T GetDefaultValue<T>(Actions action,AdditionalProperties additionalProp,Functions forFunction)
        {
            // Returns the first default attribute for the function whose Popertie matches and
            // which is itself of type T. Otherwise it returns default(T), including when the
            // action has no such attributes.
            var defaultAdditVals =
                action.GetEnumAttributes<DefaultAdditionalPropertieValueAttribute>(forFunction).ToList();
           if (!defaultAdditVals.Any()) return default(T);
            return
                defaultAdditVals
                .Where(x => x.Popertie == additionalProp)
                .OfType<T>()
                    .FirstOrDefault();

        }


    }
}
