/*
 * Supplies the editing options for a condition function: it offers no actions and one condition,
 * Brightness, whose value is Level.Enabled or Level.Disabled. The allowed comparison operators
 * come from the PossibleConditionalOperatorsAttribute on the Brightness enum member. Values are
 * exchanged as Level and stored in TTFncSet.Lvl as that enum's underlying byte, so GetValue and
 * SetValue round-trip through a cast.
 */
using System;
using System.Collections.Generic;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
	internal class ConditionActionProvider : IActionProvider
	{
		public Functions Function { get { return Functions.Condition; } }

		/// <summary>
		/// Returns an empty array, because this function exposes conditions only.
		/// </summary>
		public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilter, DoipTable doip)
		{
			return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[]
			{

			};
		}

		public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
		{
			return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[]
			{
				new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.Brightness, GetPossbleValues(ConditionPropertie.Brightness), GetPossibleOperators(ConditionPropertie.Brightness) ),
			};
		}

		private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
		{
			// Reads the operator list declared on the enum member itself, so changing the allowed
			// operators means editing that attribute, not this class.
			PossibleConditionalOperatorsAttribute operators = condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>();
			return new ArrayPossibleValuesT<ConditionalOperator>(operators.RequiredOperators);
		}

		private IPossibleValues GetPossbleValues(ConditionPropertie action)
		{
			if (action == ConditionPropertie.Brightness)
				return new ArrayPossibleValuesT<Level>(new Level[] { Level.Enabled, Level.Disabled });

			throw new NotImplementedException();
		}

		public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation)
		{
			return action.GetResourceString(translation, device.Fnc);
		}

		public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation)
		{
			return condition.GetResourceString(translation, device.Fnc);
		}

		public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable)
		{
			// Since GetPossibleActions offers no action here, any value reaching this overload is
			// shown with plain ToString.
			return value.ToString();
		}

		public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
		{
			throw new NotImplementedException();
		}

		public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
		{
			if (value is Level)
			{
				Level lvl = (Level)value;

				// Level text is looked up under Actions.StateChangeGroupRegime, together with the
				// device function and address, rather than under the condition.
				return lvl.GetResourceString(translation, device.Fnc, Actions.StateChangeGroupRegime, device.Address);
			}

			return value.ToString();
		}

		public object GetValue(TTFncSet fncSel)
		{
			// The cast back to Level does not check the range, so any stored byte yields a Level
			// value, named or not.
			return (Level)fncSel.Lvl;
		}

		public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
		{
			throw new NotImplementedException();
		}

		public void SetValue(TTFncSet fncSel, object value, Views view)
		{
			// The sentinel leaves fncSel untouched; a Level is stored as its underlying byte, the
			// inverse of GetValue.
			if (value == NoPossibleValues.Instance)
				return;

			if (value is Level)
			{
				Level lvl = (Level)value;
				fncSel.Lvl = (byte)lvl;
				return;
			}

			throw new NotImplementedException();
		}

		public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
		{
			throw new NotImplementedException();
		}
	}
}
