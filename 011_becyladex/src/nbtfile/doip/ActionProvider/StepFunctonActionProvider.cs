/*
 * Offers the step-lightness function's choices and converts a function-set record's level bytes to
 * and from the values those choices use. GetPossibleActions and GetPossibleConditions build the
 * choice lists. In the group-level view every action value is a (Level, Level) pair whose second
 * item lives in OppositLvl; elsewhere it is a single Level. SetValue writes either shape, or a raw
 * byte, into a TTFncSet, and GetValue reads it back by the stored action. GetTextForValue renders
 * those shapes as translated text.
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
	public class StepFunctonActionProvider : IActionProvider
	{
		public Functions Function => Functions.KeySTEP_LIGHTNESS;

		/// <summary>
		/// Yields STEP_LIGHTNESS then LIGHTNESS_TO, each with an empty additional-properties
		/// dictionary; only the view changes the offered values.
		/// </summary>
		public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
		{
			return new []{
				Tuple.Create(Actions.STEP_LIGHTNESS, GetPossbleValues(Actions.STEP_LIGHTNESS, view), (IDictionary<AdditionalProperties, IPossibleValues>)new Dictionary<AdditionalProperties, IPossibleValues>()),
				Tuple.Create(Actions.LIGHTNESS_TO, GetPossbleValues(Actions.LIGHTNESS_TO, view), (IDictionary<AdditionalProperties, IPossibleValues>)new Dictionary<AdditionalProperties, IPossibleValues>())
			};
		}

		/// <summary>
		/// LIGHTNESS_TO offers only LEVEL_0 and STEP_LIGHTNESS offers STEP_UP and STEP_DOWN; in
		/// GROUP_LEVEL each value is paired with LEVEL_0 as its opposite level. Other actions
		/// throw.
		/// </summary>
		IPossibleValues GetPossbleValues(Actions action, Views views)
		{
			switch(action)
			{
				case Actions.LIGHTNESS_TO:
					if(views == Views.GROUP_LEVEL)
					{
						// The lambda maps the single LEVEL_0 to the pair (LEVEL_0, LEVEL_0).
						return new SinglePossibleValue<Level>(Level.LEVEL_0).Transform(x => Tuple.Create(x, Level.LEVEL_0));
					}
					return new SinglePossibleValue<Level>(Level.LEVEL_0);

				case Actions.STEP_LIGHTNESS:
					if(views == Views.GROUP_LEVEL)
					{
						return new [] { Tuple.Create(Level.STEP_UP, Level.LEVEL_0), Tuple.Create(Level.STEP_DOWN, Level.LEVEL_0) }.AsIPossibleValue();
					}
					return new [] { Level.STEP_UP, Level.STEP_DOWN }.AsIPossibleValue();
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
		/// The offered operators are the RequiredOperators listed on the condition member's
		/// PossibleConditionalOperatorsAttribute.
		/// </summary>
		IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
		{
			return new ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
		}

		/// <summary>
		/// Overload chosen by argument type; only Lightness is handled, offering LEVEL100 and
		/// LEVEL_0.
		/// </summary>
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
		/// A pair renders both halves joined by " / ", e.g. (STEP_DOWN, LEVEL_0) gives the
		/// STEP_DOWN text, " / ", then the LEVEL_0 text. A null value reaches value.ToString() and
		/// throws NullReferenceException.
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
				// Conditions carry no action, so LightingControl_Get_Level_Status is passed as the
				// action context for the level text.
				return lvl.GetResourceString(translation, (Functions)device.Fnc, Actions.LightingControl_Get_Level_Status, device.Address);
			}

			return value.ToString();
		}

		/// <summary>
		/// Only STEP_LIGHTNESS records are read as Level values; the shape depends on whether
		/// OppositLvl was set.
		/// </summary>
		public object GetValue(TTFncSet fncSel)
		{
			switch(fncSel.Act)
			{
				case Actions.STEP_LIGHTNESS:
					if(fncSel.OppositLvl != null)
					{
						// A stored 254 is rewritten to 0 in the record itself before the cast, so
						// later reads also see 0.
						if(fncSel.OppositLvl[0] == 254) fncSel.OppositLvl[0] = 0;

						return Tuple.Create((Level)fncSel.Lvl, (Level)fncSel.OppositLvl[0]);
					}

					return (Level)fncSel.Lvl;

				default:
					// Other actions get the raw byte back, which SetValue's byte branch accepts
					// unchanged.
					return fncSel.Lvl;
			}
		}

		public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
		{
			throw new NotImplementedException();
		}

		public void SetValue(TTFncSet fncSel, object value, Views view)
		{
			// The NoPossibleValues sentinel is matched by reference and leaves the record
			// untouched.
			if(value == NoPossibleValues.Instance) return;

			if(value is Level)
			{
				var lvl = (Level)value;
				fncSel.Lvl = (byte)lvl;

				// In group view a single Level still gets a one-byte zero opposite level, so
				// GetValue later returns a pair. In other views an existing OppositLvl is kept as
				// it was.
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

			if(value is byte)
			{
				var raw = (byte)value;
				fncSel.Lvl = raw;
				return;
			}

			// Any value that is not a Level, a Level pair or a byte throws.
			throw new NotImplementedException();
		}

		public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
		{
			throw new NotImplementedException();
		}
	}
}
