/*
 * Offers the timed function's choices, LIGHTNESS_TO and TOGGLE_LIGHTNESS plus a Lightness
 * condition, and converts a function-set record's level bytes to and from Level values or (Level,
 * Level) pairs. In the group-level view lightness values are pairs whose second item is stored in
 * OppositLvl. Level filters can narrow the group-view choices. GetValue decides the returned shape
 * only from whether OppositLvl is present, whatever the action, and SetValue accepts only a Level
 * or a Level pair.
 */
using System;
using System.Collections.Generic;

using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
	internal class TimedFunctionActionProvider : IActionProvider
	{
		public Functions Function => Functions.KeyTIMED;

		/// <summary>
		/// Both actions come with empty additional-properties dictionaries.
		/// </summary>
		public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
		{
			return new []{
				Tuple.Create(Actions.LIGHTNESS_TO, GetPossbleValues(Actions.LIGHTNESS_TO, view, levelFilters), (IDictionary<AdditionalProperties, IPossibleValues>)new Dictionary<AdditionalProperties, IPossibleValues>()),
				Tuple.Create(Actions.TOGGLE_LIGHTNESS, GetPossbleValues(Actions.TOGGLE_LIGHTNESS, view, levelFilters), (IDictionary<AdditionalProperties, IPossibleValues>)new Dictionary<AdditionalProperties, IPossibleValues>())
			};
		}

		/// <summary>
		/// TOGGLE_LIGHTNESS offers only TOGGLE_STATE, in every view and regardless of filters.
		/// </summary>
		IPossibleValues GetPossbleValues(Actions action, Views view, LevelFilters levelFilters)
		{
			switch(action)
			{
				case Actions.TOGGLE_LIGHTNESS:
					return new SinglePossibleValue<Level>(Level.TOGGLE_STATE);

				case Actions.LIGHTNESS_TO:
					// In group view without the FilterPwmLvl flag both (LEVEL100, LEVEL_0) and
					// (LEVEL_0, LEVEL_0) are offered; with the flag set, the next line leaves only
					// (LEVEL100, LEVEL_0).
					if(view == Views.GROUP_LEVEL && !levelFilters.HasFlag(LevelFilters.FilterPwmLvl)) return new [] { Tuple.Create(Level.LEVEL100, Level.LEVEL_0), Tuple.Create(Level.LEVEL_0, Level.LEVEL_0) }.AsIPossibleValue();

					if(view == Views.GROUP_LEVEL) return new [] { Tuple.Create(Level.LEVEL100, Level.LEVEL_0) }.AsIPossibleValue();

					// Outside group view the filters are not consulted and plain LEVEL100 and
					// LEVEL_0 are offered.
					return new [] { Level.LEVEL100, Level.LEVEL_0 }.AsIPossibleValue();
			}

			throw new NotImplementedException("");
		}

		public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
		{
			return new []
			{
				Tuple.Create(ConditionPropertie.Lightness, GetPossbleValues(ConditionPropertie.Lightness), GetPossibleOperators(ConditionPropertie.Lightness))
			};
		}

		/// <summary>
		/// The operators come from the RequiredOperators of the condition member's
		/// PossibleConditionalOperatorsAttribute.
		/// </summary>
		IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
		{
			return new ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
		}

		IPossibleValues GetPossbleValues(ConditionPropertie action)
		{
			if(action == ConditionPropertie.Lightness) return new [] { Level.LEVEL100, Level.LEVEL_0 }.AsIPossibleValue();

			throw new NotImplementedException("");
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
		/// A pair renders as both translated halves joined by " / ". Other types fall back to
		/// ToString, which throws on null.
		/// </summary>
		public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
			if(value is Level)
			{
				var lvl = (Level)value;
				return lvl.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
			}

			var tuple = value as Tuple<Level, Level>;
			if(tuple != null)
			{
				return tuple.Item1.GetResourceString(translation, (Functions)device.Fnc, action, device.Address) + " / " + tuple.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
			}

			return value.ToString();
		}

		public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
			throw new NotImplementedException();
		}

		public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
			if(value is Level)
			{
				var lvl = (Level)value;
				// Condition values use LightingControl_Get_Level_Status as the action context for
				// their text.
				return lvl.GetResourceString(translation, (Functions)device.Fnc, Actions.LightingControl_Get_Level_Status, device.Address);
			}

			return value.ToString();
		}

		/// <summary>
		/// Example: SetValue(TOGGLE_STATE, GROUP_LEVEL) stores OppositLvl {0}, so this returns the
		/// pair (TOGGLE_STATE, (Level)0) rather than the single TOGGLE_STATE.
		/// </summary>
		public object GetValue(TTFncSet fncSel)
		{
			if(fncSel.OppositLvl != null)
			{
				// A stored 254 is rewritten to 0 in the record itself before the cast.
				if(fncSel.OppositLvl[0] == 254) fncSel.OppositLvl[0] = 0;

				return Tuple.Create((Level)fncSel.Lvl, (Level)fncSel.OppositLvl[0]);
			}

			return (Level)fncSel.Lvl;
		}

		public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
		{
			throw new NotImplementedException();
		}

		public void SetValue(TTFncSet fncSel, object value, Views view)
		{
			// The NoPossibleValues sentinel, compared by reference, leaves the record unchanged.
			if(value == NoPossibleValues.Instance) return;

			if(value is Level)
			{
				var lvl = (Level)value;
				fncSel.Lvl = (byte)lvl;

				// Group view gives a single Level a one-byte zero opposite level; in other views
				// any existing OppositLvl is left in place.
				if(view == Views.GROUP_LEVEL) fncSel.OppositLvl = new byte[1];
				return;
			}

			var tuple = value as Tuple<Level, Level>;
			if(tuple != null)
			{
				fncSel.Lvl = (byte)tuple.Item1;
				fncSel.OppositLvl = new [] { (byte)tuple.Item2 }; 
				return;
			}

			// Unlike the pair and Level cases, raw bytes are not accepted here and throw like any
			// other type.
			throw new NotImplementedException();
		}

		public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
		{
			throw new NotImplementedException();
		}
	}
}
