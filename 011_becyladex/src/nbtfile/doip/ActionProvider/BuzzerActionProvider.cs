/*
 * Supplies the editing options for a buzzer level function: one volume-change action whose value
 * is a count from 1 to 200, and no conditions. A value travels either as a plain byte or, in the
 * state view, as a pair of that byte and a Level. SetValue writes it into TTFncSet.Lvl and
 * OppositLvl, and GetValue rebuilds it from them, choosing the pair form whenever OppositLvl is
 * set. GetTextForValue turns either form into display text using the translated TIMES word.
 */
using System;
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
	internal class BuzzerActionProvider : IActionProvider
	{
		public Functions Function { get { return Functions.BuzzerLvl; } }

		/// <summary>
		/// Returns a single entry whose additional-properties dictionary is empty, so the volume
		/// action carries no extra settings.
		/// </summary>
		public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
		{
			return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[]
			{
				new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.BuzzerVolumeChange, GetPossbleValues(Actions.BuzzerVolumeChange, view), new Dictionary<AdditionalProperties, IPossibleValues>() )
			};
		}

		private IPossibleValues GetPossbleValues(Actions action, Views view)
		{
			if (action == Actions.BuzzerVolumeChange)
			{
				// In the state view each value in 1..200 is mapped by the lambda to a pair with
				// Level.NotAction, so the editor hands pairs rather than bytes back to SetValue.
				if(view == Views.StateView)
					return new RangeByteValue(1, 200)
						.Transform(x => new Tuple<byte, Level>(x, Level.NotAction));

				return new RangeByteValue(1, 200);
			}

			throw new NotImplementedException();
		}

		public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
		{
			return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[]
			{

			};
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
			// A byte such as 3 becomes "3" followed by the TIMES string from the ProSoftRes
			// resource set.
			if(value is byte)
			{
				byte val = (byte) value;
				return val.ToString() + " " + translation.GetResourceManager("be.cyladex.resources.NBTRes.ProSoftRes").GetString("TIMES");
			}

			// A pair adds a slash and the Level text, looked up with the action and device
			// address, giving "3 <TIMES> / <level text>".
			Tuple<byte, Level> lvlVals = value as Tuple<byte, Level>;
			if (lvlVals != null)
				return $"{lvlVals.Item1} {translation.GetResourceManager("be.cyladex.resources.NBTRes.ProSoftRes").GetString("TIMES")} / {lvlVals.Item2.GetResourceString(translation, device.Fnc, action, device.Address)}";

			return value.ToString();
		}

		public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
		{
			throw new NotImplementedException();
		}

		public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
		{
			throw new NotImplementedException();
		}

		public object GetValue(TTFncSet fncSel)
		{
			// A set OppositLvl is what marks a state-view value, and only its first byte is read
			// back as the Level.
			if (fncSel.OppositLvl != null)
				return new Tuple<byte, Level>(fncSel.Lvl, (Level)fncSel.OppositLvl[0]);

			return fncSel.Lvl;
		}

		public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
		{
			throw new NotImplementedException();
		}

		public void SetValue(TTFncSet fncSel, object value, Views view)
		{
			// The sentinel leaves fncSel untouched.
			if (value == NoPossibleValues.Instance)
				return;

			if(value is byte)
			{
				byte lvl = (byte)value;
				fncSel.Lvl = lvl;

				// Outside the state view only Lvl changes, and any earlier OppositLvl stays as it
				// was. In the state view a plain byte also gets OppositLvl [NotAction], so
				// SetValue(5, StateView) followed by GetValue yields the pair (5, NotAction), not
				// the byte 5.
				if (view != Views.StateView)
					return;

				fncSel.OppositLvl = new byte[] { (byte)Level.NotAction };
				return;
			}

			Tuple <byte, Level> lvlVals = value as Tuple<byte, Level>;
			if(lvlVals != null)
			{
				fncSel.Lvl = lvlVals.Item1;
				fncSel.OppositLvl = new byte[] { (byte) lvlVals.Item2 };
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
