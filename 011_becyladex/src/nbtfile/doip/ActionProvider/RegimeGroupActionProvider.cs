/*
 * Supplies the editing options for a group-regime selection function: one ChangeGroupRegime action
 * whose value is Level.Group_Comfort or Level.Group_Economy, and no conditions. Extra settings for
 * the action come from an AdditionalPropertieForActionAttribute. That attribute is read once, in
 * the static constructor, into a shared dictionary, and GetAdditionalProperties expands its flags
 * into one entry per set AdditionalProperties member. Values travel as Level and are kept in
 * TTFncSet.Lvl as that enum's underlying byte.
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

namespace be.cyladex.nbtfile.doip.ActionProvider
{
	public class RegimeGroupActionProvider : IActionProvider
	{

		/// <summary>
		/// Shared by all instances and filled only in the static constructor; it holds a single
		/// key, ChangeGroupRegime, whose value GetAdditionalProperties checks for null.
		/// </summary>
		private static Dictionary<Actions, AdditionalPropertieForActionAttribute> _attributesChach;

		static RegimeGroupActionProvider()
		{
			_attributesChach = new Dictionary<Actions, AdditionalPropertieForActionAttribute>();
			// The attribute is read for this action in the context of Functions.SelectGroupRegime,
			// and because a static constructor runs once before first use, the lookup is not
			// repeated on each call.
			_attributesChach[Actions.ChangeGroupRegime] = EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.ChangeGroupRegime, Functions.SelectGroupRegime);
		}

		public Functions Function { get { return Functions.SelectGroupRegime; } }

		public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
		{
			return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[]
			{
				new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.ChangeGroupRegime, GetPossbleValues(Actions.ChangeGroupRegime, device), GetAdditionalProperties(Actions.ChangeGroupRegime, device, doip) )
			};
		}

		private IDictionary<AdditionalProperties, IPossibleValues> GetAdditionalProperties(Actions action, TTDevice device, DoipTable doip)
		{
			IDictionary<AdditionalProperties, IPossibleValues> result = new Dictionary<AdditionalProperties, IPossibleValues>();
			
			// Indexing the cache with any action other than ChangeGroupRegime would throw
			// KeyNotFoundException; GetPossibleActions only ever passes that action.
			AdditionalPropertieForActionAttribute addProps = _attributesChach[action];
			if (addProps == null)
				return result;

			// Walks every member of AdditionalProperties and keeps those whose flag is set in the
			// attribute's combined value; if it holds two flags, the result gets two keys.
			foreach (AdditionalProperties prop in Enum.GetValues(typeof(AdditionalProperties)).OfType<AdditionalProperties>().Where(x => addProps.AdditionalProperties.HasFlag(x)))
				result[prop] = GetPossbleValues(prop, action, device, doip);
			
				
			return result;
		}

		private IPossibleValues GetPossbleValues(AdditionalProperties prop, Actions action, TTDevice device, DoipTable doip)
		{
			throw new NotImplementedException();
		}

		public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
		{
			return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[]
			{

			};
		}

		private IPossibleValues GetPossbleValues(Actions action, TTDevice device)
		{
			// The two regime levels are the only choices; GetTextForValue later renders them
			// through the Level resource lookup.
			if (action == Actions.ChangeGroupRegime)
				return new ArrayPossibleValuesT<Level>(new Level[] { Level.Group_Comfort, Level.Group_Economy });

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

			if (value is Level)
			{
				Level lvl = (Level)value;

				// Passes the caller's action to the resource lookup, whereas the condition
				// overload below always uses Actions.StateChangeGroupRegime.
				return lvl.GetResourceString(translation, device.Fnc, action, device.Address);
			}

			return value.ToString();
		}

		public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
		{
			if (value is Level)
			{
				Level lvl = (Level)value;

				return lvl.GetResourceString(translation, device.Fnc, Actions.StateChangeGroupRegime, device.Address);
			}

			return value.ToString();
		}


		public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
		{
			throw new NotImplementedException();
		}

		public object GetValue(TTFncSet fncSel)
		{
			// Casts the stored byte back to Level, the inverse of SetValue.
			return (Level)fncSel.Lvl;
		}

		public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
		{
			throw new NotImplementedException();
		}

		public void SetValue(TTFncSet fncSel, object value, Views view)
		{
			// A Level is stored as its underlying byte, so Group_Comfort written here reads back
			// unchanged through GetValue.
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
