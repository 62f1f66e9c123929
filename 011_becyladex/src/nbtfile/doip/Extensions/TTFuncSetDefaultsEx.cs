/*
 * Picks and stores defaults on a function set: first an action or a condition, then the values
 * that go with it. The action and condition methods look up the source device in doipTable through
 * the set's source address and ask the action provider for candidates. They narrow those
 * candidates with the matching Constraint filter and keep one. The choice is written to Act or
 * Condition, and Invalid is returned with the set left untouched when nothing qualifies. The
 * SetDefaultValue overloads read default attributes on the action or condition enum value, keyed
 * by the set's function, and hand those values to actionProvider.SetValue.
 */
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile.doip.ActionProvider;
using be.cyladex.nbtbase.Attributes;
using System.ComponentModel;
using System;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class TTFuncSetDefaultsEx
    {
        /// <summary>
        /// With a single candidate, that candidate is still passed through GetDefaultActions. So if
        /// the constraint leaves actions but none of them is a default for the device's function,
        /// the result is Invalid and Act keeps its old value.
        /// </summary>
        public static Actions SetDefaultAction(this TTFncSet fncSet, TTAdres parentDevice, InputSource inputSource, DoipTable doipTable, IActionProvider actionProvider, Views view, LevelFilters levelFilters)
        {
            var sourceDevice = doipTable.GetDevice<TTDevice>(fncSet.GetSourceAdres());

            if (sourceDevice == null)
                return Actions.Invalid;

            var possibleactions = actionProvider.GetPossibleActions(sourceDevice, view, levelFilters, doipTable)
                .ConstraintPossibleActions(inputSource, parentDevice, fncSet.GetSourceAdres(), doipTable)
                .Select((x) => x.Item1).ToList().GetDefaultActions((Functions)sourceDevice.Fnc);

            if (possibleactions.Count == 0)
                return Actions.Invalid;

            var firstAction = possibleactions.First();

            fncSet.Act = firstAction;

            return firstAction;
        }

        /// <summary>
        /// Differs from SetDefaultAction in two ways. The source device may be replaced before the
        /// candidates are fetched. A lone remaining candidate is taken as it is, without the
        /// default-action filter.
        /// </summary>
        public static Actions SetDefaultActionForUi(this TTFncSet fncSet, TTAdres parentDevice, InputSource inputSource, DoipTable doipTable, IActionProvider actionProvider, Views view, LevelFilters levelFilters, int parentOptions)
        {
            var sourceDevice = doipTable.GetDevice<TTDevice>(fncSet.GetSourceAdres());
            var sourceAdres = fncSet.GetSourceAdres();

            if (sourceDevice == null)
                return Actions.Invalid;
            //intercept notes
            if (sourceDevice.Address.mFnc == (byte)Functions.Notes && view != Views.Standard)
            {
                var newDevice = (TTDevice)sourceDevice.Clone();
                newDevice.Address.mFnc = (byte)Functions.TTTextDisplayNote;
                sourceDevice = newDevice;
            }
            //if actiongroup/moodsegment/programsplitter/timer => get source of first actionset
            else if ((sourceDevice.Fnc == (byte)Functions.ActionGroup || 
                sourceDevice.Fnc == (byte)Functions.ProgramSplitter || 
                sourceDevice.Fnc == (byte)Functions.MoodSegment ||
                sourceDevice.Fnc == (byte)Functions.Timer)
                )
            {
                // For these functions the candidates come from the device behind the first
                // function set. If there are no sets, or that address is not in the table, the
                // result is Invalid.
                var firstSourceAdres = sourceDevice.GetAllFunctionSets()
                .Select((x) => x.GetSourceAdres())
                .FirstOrDefault();
                
                var newSourceDevice = firstSourceAdres == null ? default(TTDevice) :
                    doipTable.GetDevice<TTDevice>(firstSourceAdres);

                if (newSourceDevice == null)
                    return Actions.Invalid;

                sourceDevice = newSourceDevice;

                // The address is updated as well, so the UI constraint checks the replaced device
                // rather than the container.
                sourceAdres = sourceDevice.Address;
            }

            var possibleactions = actionProvider.GetPossibleActions(sourceDevice, view, levelFilters, doipTable)
                .ConstraintPossibleActionsForUi(inputSource, parentDevice, sourceAdres, doipTable, parentOptions)
                .ToList();
#region step by step
            // Zero candidates leaves Invalid. One candidate is used directly. Several are narrowed
            // by GetDefaultActions and the first survivor is kept. For example, three candidates
            // with no defaults among them give Invalid.
            var defaultAction = Actions.Invalid;

            if (possibleactions.Count == 1)
            {
                defaultAction = possibleactions
               .Select((x) => x.Item1).First();
            }
            else if (possibleactions.Count > 1)
            {
                var secondstep = possibleactions.Select((x) => x.Item1).ToList()
               .GetDefaultActions((Functions)sourceDevice.Fnc);

                if (secondstep.Any())
                {
                    defaultAction = secondstep
                     .FirstOrDefault();
                }
            }
            #endregion

            if (defaultAction == Actions.Invalid)
                return Actions.Invalid;

            fncSet.Act = defaultAction;

            return defaultAction;
        }

        /// <summary>
        /// Uses the same one-or-default selection as SetDefaultActionForUi, but without source
        /// substitution or level filters. It also sets the conditional operator to go with the
        /// chosen condition.
        /// </summary>
        public static ConditionPropertie SetDefaultConditionForUi(this TTFncSet fncSet, TTAdres parentDevice, InputSource inputSource, DoipTable doipTable, IActionProvider actionProvider, Views view)
        {
            var sourceDevice = doipTable.GetDevice<TTDevice>(fncSet.GetSourceAdres());

            if (sourceDevice == null)
                return ConditionPropertie.Invalid;

            var possibleConditions = actionProvider.GetPossibleConditions(sourceDevice)
                .ConstraintPossibleConditionsForUi(inputSource, parentDevice, fncSet.GetSourceAdres(), doipTable).ToList();
            var defaultCondition = ConditionPropertie.Invalid;

            #region step by step
            if (possibleConditions.Count == 1)
            {
                defaultCondition = possibleConditions
                .Select((x) => x.Item1).First();
            }
            else if (possibleConditions.Count > 1)
            {
                var secondstep = possibleConditions.Select((x) => x.Item1).ToList()
                    .GetDefaultConditions((Functions)sourceDevice.Fnc);
                if (secondstep.Any())
                {
                    defaultCondition = secondstep
                     .FirstOrDefault();
                }
            }
            #endregion

            if (defaultCondition == ConditionPropertie.Invalid)
                return ConditionPropertie.Invalid;

            fncSet.Condition = defaultCondition;

            fncSet.Condition = defaultCondition;

            // The operator is the first entry in RequiredOperators of the
            // PossibleConditionalOperatorsAttribute on the chosen condition value.
            fncSet.ConditionOperator = fncSet.Condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators.First();

            return defaultCondition;
        }

        /// <summary>
        /// An explicit DefaultValueAttribute wins. Otherwise, when
        /// DefaultFromPossibleValuesAttribute is present, the first non-null possible value is
        /// used, because OfType drops nulls. If no such value exists, the main value is not set.
        /// Every attribute lookup is keyed by the set's mFnc cast to Functions.
        /// </summary>
        public static void SetDefaultValue(this TTFncSet fncSet, Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> possibleValues, IActionProvider actionProvider, DoipTable doipTable, Views view)
        {
            var defaultValueAttribute = possibleValues.Item1.GetEnumAttribute<DefaultValueAttribute>((Functions)fncSet.mFnc);
            if (defaultValueAttribute != null)
            {
                actionProvider.SetValue(fncSet, defaultValueAttribute.Value, view);
            }
            else if (possibleValues.Item1.GetEnumAttribute<DefaultFromPossibleValuesAttribute>((Functions)fncSet.mFnc) != null)
            {
                var defaultValue = possibleValues.Item2.GetValues().OfType<object>().FirstOrDefault();
                if (defaultValue != null)
                {
                    actionProvider.SetValue(fncSet, defaultValue, view);
                }
            }

            // Additional-property defaults are applied whichever branch ran above, one SetValue
            // call per attribute, each naming its property.
            foreach (var enumAttribute in possibleValues.Item1.GetEnumAttributes<DefaultAdditionalPropertieValueAttribute>((Functions)fncSet.mFnc))
            {
                actionProvider.SetValue(fncSet, enumAttribute.Value, enumAttribute.Popertie);
            }
        }

        /// <summary>
        /// Same as the tuple overload, except that there are no possible values to fall back on.
        /// Only an explicit DefaultValueAttribute sets the main value.
        /// </summary>
        public static void SetDefaultValue(this TTFncSet fncSet, Actions action, IActionProvider actionProvider, DoipTable doipTable, Views view)
        {
            var defaultValueAttribute = action.GetEnumAttribute<DefaultValueAttribute>((Functions)fncSet.mFnc);
            if (defaultValueAttribute != null)
            {
                actionProvider.SetValue(fncSet, defaultValueAttribute.Value, view);
            }
            foreach (var enumAttribute in action.GetEnumAttributes<DefaultAdditionalPropertieValueAttribute>((Functions)fncSet.mFnc))
            {
                actionProvider.SetValue(fncSet, enumAttribute.Value, enumAttribute.Popertie);
            }
        }

        /// <summary>
        /// Only the condition's DefaultValueAttribute is applied. Nothing else in the tuple is read
        /// here.
        /// </summary>
        public static void SetDefaultValue(this TTFncSet fncSet, Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>> possibleValues, IActionProvider actionProvider, DoipTable doipTable, Views view)
        {
            var defaultValueAttribute = possibleValues.Item1.GetEnumAttribute<DefaultValueAttribute>((Functions)fncSet.mFnc);
            if (defaultValueAttribute != null)
            {
                actionProvider.SetValue(fncSet, defaultValueAttribute.Value, view);
            }
        }

        public static void SetDefaultValue(this TTFncSet fncSet, ConditionPropertie condition, IActionProvider actionProvider, DoipTable doipTable, Views view)
        {
            var defaultValueAttribute = condition.GetEnumAttribute<DefaultValueAttribute>((Functions)fncSet.mFnc);
            if (defaultValueAttribute != null)
            {
                actionProvider.SetValue(fncSet, defaultValueAttribute.Value, view);
            }
            // The EQUALS operator is set only when the condition carries
            // DefaultConditionalOperatorAttribute for this function. Otherwise ConditionOperator
            // keeps its current value.
            if (condition.GetEnumAttribute<DefaultConditionalOperatorAttribute>((Functions)fncSet.mFnc) != null)
            {
                fncSet.ConditionOperator = ConditionalOperator.EQUALS_OP;
            }
        }
    }
}
