/*
 * Describes what a device set to the Transparent function can do and shows it as text. Each call
 * to GetPossibleActions lists two actions, DevFunc1 and DevFunc2, neither taking a value. Each
 * action also gets the additional properties flagged on its cached attribute. There is one
 * condition, Level, which offers ON and OFF, and its allowed operators come from an attribute on
 * the enum member. The text methods render actions, conditions and values through the translation
 * service, and GetValue reads a stored selection back as a Level.
 */
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;
using System;
using System.Collections.Generic;
using System.Linq;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
	public class TransparentFunctionActionProvider : IActionProvider
	{
		/// <summary>
		/// use a chach here for speedup purposes
		/// </summary>
		static Dictionary<Actions, AdditionalPropertieForActionAttribute> _attributesChach;

		/// <summary>
		/// Runs once before first use, so each lookup in GetAdditionalProperties reads a ready
		/// dictionary and skips reflection.
		/// </summary>
		static TransparentFunctionActionProvider()
		{
			_attributesChach = new Dictionary<Actions, AdditionalPropertieForActionAttribute>();
			// The attribute lookup is keyed by both the action and Functions.Transparent, so the
			// attribute chosen belongs to this function.
			_attributesChach[Actions.DevFunc1] = EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.DevFunc1, Functions.Transparent);
			_attributesChach[Actions.DevFunc2] = EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.DevFunc2, Functions.Transparent);
		}

		#region IActionProvider
		public Functions Function { get => Functions.Transparent; }


		/// <summary>
		/// Device, view and level filters do not change the result; the same two actions are
		/// returned every time.
		/// </summary>
		public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
		{
			return new[] {
				new Tuple<Actions, IPossibleValues,IDictionary<AdditionalProperties,IPossibleValues>>(Actions.DevFunc1,GetPossbleValues(Actions.DevFunc1),GetAdditionalProperties(Actions.DevFunc1,device,doip)) ,
				new Tuple<Actions, IPossibleValues,IDictionary<AdditionalProperties,IPossibleValues>>(Actions.DevFunc2,GetPossbleValues(Actions.DevFunc2),GetAdditionalProperties(Actions.DevFunc2,device,doip)) ,
			};
		}

		IDictionary<AdditionalProperties, IPossibleValues> GetAdditionalProperties(Actions action, TTDevice device, DoipTable doip)
		{
			// Only the two cached actions are keys, so any other action makes this indexer throw
			// KeyNotFoundException.
			var action_attr = _attributesChach[action];
			if (action_attr == null)
			{
				return new Dictionary<AdditionalProperties, IPossibleValues>();
			}
			else
			{
				// Walks every AdditionalProperties member and keeps those whose bits are set in
				// the attribute's flags. A member valued zero passes HasFlag for any flags.
				return Enum.GetValues(typeof(AdditionalProperties)).OfType<AdditionalProperties>().Where(x => action_attr.AdditionalProperties.HasFlag(x)).ToDictionary(x => x, y => GetPossbleValues(y, action));
			}
		}

		IPossibleValues GetPossbleValues(AdditionalProperties prop, Actions action)
		{
			throw new NotImplementedException();
		}

		IPossibleValues GetPossbleValues(Actions action)
		{
			switch (action)
			{
				case Actions.DevFunc1:
				case Actions.DevFunc2:
					// Both actions take no value of their own, so the shared NoPossibleValues
					// instance is returned.
					return NoPossibleValues.Instance;
				default:
					throw new NotImplementedException("");
			}
		}

		public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
		{
			return new[] { 
				new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.Level,GetPossbleValues(ConditionPropertie.Level), GetPossibleOperators(ConditionPropertie.Level)) };
		}

		IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
		{
			// Reads the operators from an attribute on the condition's enum member, so adding a
			// condition needs that attribute too.
			var attr = condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>();

			return new ArrayPossibleValuesT<ConditionalOperator>(attr.RequiredOperators);
		}

		IPossibleValues GetPossbleValues(ConditionPropertie action)
		{
			switch (action)
			{
				case ConditionPropertie.Level:
					return new ArrayPossibleValuesT<Level>(new[] { Level.ON, Level.OFF });
				default:
					throw new NotImplementedException("");
			}
		}

		public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation)
		{
			// The text is chosen by the device's own Fnc value cast to Functions, not by this
			// provider's Function property.
			return action.GetResourceString(translation, (Functions)device.Fnc);
		}

		public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation)
		{
			return condition.GetResourceString(translation, (Functions)device.Fnc);
		}

		public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable)
		{
			switch (value)
			{
				case Level lvl:
					// Level values are translated with the action and device address; any other
					// value falls back to ToString.
					return lvl.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
				default:
					return value.ToString();
			}
		}

		public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
		{
			return value.ToString();
		}

		public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
		{
			switch (value)
			{
				case Level lvl:
					// A condition has no action, so Actions.DevNot fills that argument when
					// translating the level.
					return lvl.GetResourceString(translation, (Functions)device.Fnc, Actions.DevNot, device.Address);
				default:
					return value.ToString();
			}
		}

		public object GetValue(TTFncSet fncSel)
		{
			// Casts the raw Lvl field with no range check, so a number outside Level's members
			// yields an unnamed Level value.
			return (Level)fncSel.Lvl;
		}

		public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
		{
			throw new NotImplementedException();
		}

		public void SetValue(TTFncSet fncSel, object value, Views view)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Values for additional properties are ignored here, so nothing is stored.
		/// </summary>
		public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
		{
			//do nothing
		}
		#endregion
	}
}
