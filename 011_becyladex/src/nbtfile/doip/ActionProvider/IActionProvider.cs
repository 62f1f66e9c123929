/*
 * Describes a provider that, for a device, lists the actions and conditions it offers with their
 * possible values, turns actions, conditions and values into translated display text, and reads or
 * writes a function set's value. GetPossibleActions pairs each action with its possible values and
 * a map from extra properties to their own value sets. GetPossibleConditions pairs each condition
 * with its values and the allowed comparison operators.
 */
using System;
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    public interface IActionProvider
    {
        Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip);
        Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device);

        string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation);
        string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation);
        string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable);
        string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable);
        string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable);

        object GetValue(TTFncSet fncSel);
        object GetValue(TTFncSet fncSel, AdditionalProperties prop);
        void SetValue(TTFncSet fncSel, object value, Views view);
        void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop);
    }
}
