/*
 * Describes what a fan device can do and be tested on: its actions, the values each action
 * accepts, any extra per-action properties, and the one condition it offers. It also turns those
 * values into display text and converts them to and from the byte fields of a TTFncSet. A static
 * attribute cache, built once, decides which additional properties each action exposes. GetValue
 * and SetValue are inverses over Lvl, OppositLvl and Opt, so a value shape produced by one must be
 * understood by the other.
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
	/// <summary>
	/// Holds no instance state; the only shared state is the static attribute cache, so instances
	/// are interchangeable.
	/// </summary>
	class FanActionProvider : IActionProvider
	{
		/// <summary>
		/// Filled once in the static constructor and only read afterwards. GetAdditionalProperties
		/// indexes it directly, so any action offered by GetPossibleActions must have an entry
		/// here.
		/// </summary>
		private static Dictionary<Actions, AdditionalPropertieForActionAttribute> _attributesChach;
		static FanActionProvider()
		{
			_attributesChach = new Dictionary<Actions, AdditionalPropertieForActionAttribute>();
			_attributesChach[Actions.FanOff] = EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.FanOff, Functions.Fan);
			_attributesChach[Actions.FanOn] = EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.FanOn, Functions.Fan);
			_attributesChach[Actions.FanToggle] = EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.FanToggle, Functions.Fan);
			_attributesChach[Actions.VentilationOn] = EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.VentilationRegime, Functions.Fan);
			_attributesChach[Actions.VentilationOff] = EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.VentilationRegimeForced, Functions.Fan);
		}

		public Functions Function => Functions.Fan;

		public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilter, DoipTable doip)
		{
			return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[]
					{
						Tuple.Create(Actions.FanOff, GetPossbleValues(Actions.FanOff, view, levelFilter), GetAdditionalProperties(Actions.FanOff)),
						Tuple.Create(Actions.FanOn, GetPossbleValues(Actions.FanOn, view, levelFilter), GetAdditionalProperties(Actions.FanOn)),
						Tuple.Create(Actions.FanToggle, GetPossbleValues(Actions.FanToggle, view, levelFilter), GetAdditionalProperties(Actions.FanToggle)),
						Tuple.Create(Actions.VentilationOn, GetPossbleValues(Actions.VentilationOn, view, levelFilter), GetAdditionalProperties(Actions.VentilationOn)),
						Tuple.Create(Actions.VentilationOff, GetPossbleValues(Actions.VentilationOff, view, levelFilter), GetAdditionalProperties(Actions.VentilationOff))
					};
		}
		private IDictionary<AdditionalProperties, IPossibleValues> GetAdditionalProperties(Actions action)
		{
			var addProps = new Dictionary<AdditionalProperties, IPossibleValues>();
			// The indexer throws KeyNotFoundException for an action missing from the cache, while
			// a cached null attribute yields an empty dictionary.
			var attr = _attributesChach[action];
			if (attr == null) return addProps;
			// Each AdditionalProperties member whose flag is set on the attribute gets its own
			// value set, keyed by that member.
			foreach (var addProp in Enum.GetValues(typeof(AdditionalProperties)).OfType<AdditionalProperties>()
				.Where(x => attr.AdditionalProperties.HasFlag(x)))
			{
				addProps[addProp] = this.GetPossbleValues(addProp, action);
			}
			return addProps;
		}
		/// <summary>
		/// A Speed property accepts the full byte range 0 to 255, and SetValue stores it in Opt.
		/// Any property other than None or Speed throws.
		/// </summary>
		private IPossibleValues GetPossbleValues(AdditionalProperties prop, Actions action)
		{
			if (prop == AdditionalProperties.None) return NoPossibleValues.Instance;
			if (prop == AdditionalProperties.Speed) return new RangeByteValue(0, 255);
			throw new NotImplementedException();
		}

		private IPossibleValues GetPossbleValues(Actions action, Views view, LevelFilters levelFilter)
		{

			switch (action)
			{
				case Actions.FanOn:
				case Actions.FanToggle:
					// In level view without the Global filter, every FanSpeed is paired with OFF,
					// giving Tuple<FanSpeed, FanSpeed> values, e.g. (speed, OFF). With Global set,
					// the only choice is (OFF, OFF). Outside level view the values are plain
					// FanSpeed.
					if (view == Views.Level && !levelFilter.HasFlag(LevelFilters.Global))
						return new EnumValuesT<FanSpeed>().Transform(x => Tuple.Create(x, FanSpeed.OFF));
					else if (view == Views.Level)
						return new EnumValuesT<FanSpeed>(new FanSpeed[] { FanSpeed.OFF }).Transform(x => Tuple.Create(x, FanSpeed.OFF));
					else
						return new EnumValuesT<FanSpeed>();
				// The two ventilation actions each offer two Level values, and GetValue reads them
				// back from Lvl as Level.
				case Actions.VentilationOn: return new ArrayPossibleValuesT<Level>(new Level[] { Level.VentilationOff, Level.VentilationOn });
				case Actions.VentilationOff: return new ArrayPossibleValuesT<Level>(new Level[] { Level.VentilationOffForced, Level.VentilationOnForced });
				// FanOff takes no value, matching the NoPossibleValues marker that GetValue
				// returns and SetValue ignores.
				case Actions.FanOff: return NoPossibleValues.Instance;
				default:
					throw new NotImplementedException("");

			}

		}
		public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
		{

			// Only the State condition is offered, and equality is its only operator.
			return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[]
			{
				Tuple.Create(ConditionPropertie.State,this.GetPossbleValues(ConditionPropertie.State), this.GetPossibleOperators(ConditionPropertie.State))
			};
		}

		private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
		{
			return new ArrayPossibleValuesT<ConditionalOperator>(ConditionalOperator.EQUALS_OP);
		}
		private IPossibleValues GetPossbleValues(ConditionPropertie action)
		{
			switch (action)
			{
				case ConditionPropertie.Slider: return new EnumValuesT<FanSpeed>();
				case ConditionPropertie.State: return new EnumValuesT<FanSpeed>();
				default:
					throw new NotImplementedException("");
			}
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
			// Each type test is checked in turn. A tuple is shown as the text of Item1, then " /
			// ", then the text of Item2, e.g. (speed, OFF) becomes "speed text / OFF text". A null
			// value falls through to value.ToString() and throws NullReferenceException.
			if (value is Level)
			{
				var v = (Level)value;
				return v.GetResourceString(translation, device.Fnc, action, device.Address);
			}
			if (value is FanSpeed)
			{
				var v = (FanSpeed)value;
				return v.GetResourceString(translation, device.Fnc, action, device.Address);
			}

			if (value is Tuple<FanSpeed, FanSpeed>)
			{
				var v = (Tuple<FanSpeed, FanSpeed>)value;
				return v.Item1.GetResourceString(translation, device.Fnc, action, device.Address) + " / " + v.Item2.GetResourceString(translation, device.Fnc, action, device.Address);
			}
			if (value is Tuple<Level, Level>)
			{
				var v = (Tuple<Level, Level>)value;
				return v.Item1.GetResourceString(translation, device.Fnc, action, device.Address) + " / " + v.Item2.GetResourceString(translation, device.Fnc, action, device.Address);
			}
			return value.ToString();
		}

		public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
		{
			if (value is Level)
			{
				var v = (Level)value;
				// Level text for a condition is looked up with Actions.ConditionOnChange as the
				// action context.
				return v.GetResourceString(translation, device.Fnc, Actions.ConditionOnChange, device.Address);
			}

			return value.ToString();
		}

		public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// Rebuilds the typed value from the stored bytes. For FanOn or FanToggle, a non-null
		/// OppositLvl yields a tuple made from Lvl and OppositLvl[0], so an empty array would throw
		/// IndexOutOfRangeException. Any action or condition not listed here throws.
		/// </summary>
		public object GetValue(TTFncSet fncSel)
		{
			if (fncSel.Act == Actions.FanOff) return NoPossibleValues.Instance;
			if (fncSel.Act == Actions.VentilationOn || fncSel.Act == Actions.VentilationOff) return (Level)fncSel.Lvl;
			if (fncSel.Act == Actions.FanOn || fncSel.Act == Actions.FanToggle)
			{
				if (fncSel.OppositLvl != null)
					return Tuple.Create((FanSpeed)fncSel.Lvl, (FanSpeed)fncSel.OppositLvl[0]);
				return (FanSpeed)fncSel.Lvl;
			}
			if (fncSel.Act == Actions.CondtionIsEqual && fncSel.Condition == ConditionPropertie.State) return (FanSpeed)fncSel.Lvl;
			throw new NotImplementedException();			
		}
		public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
		{
			if (prop == AdditionalProperties.Speed)
			{
				// Returns the raw Opt byte boxed as object, the same field the Speed branch of
				// SetValue writes.
				return fncSel.Opt;
			}
			throw new NotImplementedException();
		}

		public void SetValue(TTFncSet fncSel, object value, Views view)
		{
			// Compares by reference against the singleton, so the marker leaves fncSel unchanged.
			if (value == NoPossibleValues.Instance) return;
			if (value is byte)
			{
				var v = (byte)value;
				fncSel.Lvl = 0;
				return;
			}
			if (value is Level)
			{
				var v = (Level)value;
				fncSel.Lvl = (byte)v;
				return;
			}
			if (value is FanSpeed)
			{
				var v = (FanSpeed)value;
				fncSel.Lvl = (byte)v;
				return;
			}
			if (value is Tuple<FanSpeed, FanSpeed>)
			{
				var v = (Tuple<FanSpeed, FanSpeed>)value;
				fncSel.Lvl = (byte)v.Item1;
				// Stores the second speed as a one-element array, which GetValue reads back at
				// index 0 to rebuild the tuple.
				fncSel.OppositLvl =new byte[] { (byte)v.Item2 };
				return;
			}
			throw new NotImplementedException();
		}

		public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
		{
			// The unboxing cast needs a boxed byte; a boxed int, for example, throws
			// InvalidCastException.
			if (prop == AdditionalProperties.Speed)
				fncSel.Opt = (byte)value;
			else throw new NotImplementedException();

		}		
	}
}
