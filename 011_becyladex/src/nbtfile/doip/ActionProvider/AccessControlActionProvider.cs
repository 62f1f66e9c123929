/*
 * Offers one access-control action whose choices are the numbers of the users' access items. It
 * also stores and reads a chosen number on a function setting as a ushort plus an optional level
 * byte. In the PANEL view a number is paired with LEVEL_OPERATE, both in the choice list and when
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.users;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    public class AccessControlActionProvider : IActionProvider
    {
        public Functions Function => Functions.FNC_ACCESS_CONTROL;

        /// <summary>
        /// Returns a single entry: ACT_ACCESS_USE with its choices and an empty dictionary, since
        /// this action has no additional properties.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {

            return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] {
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.ACT_ACCESS_USE, GetPossbleValues(Actions.ACT_ACCESS_USE, view, doip), new Dictionary<AdditionalProperties, IPossibleValues>())
              };

        }

        /// <summary>
        /// No conditions are offered for this function, so the array is empty.
        /// </summary>
        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[0];
        }

        IPossibleValues GetPossbleValues(Actions action, Views view, DoipTable doip)
        {
            switch (action)
            {
                case Actions.ACT_ACCESS_USE:

                    // Collects the Number of every access item of every user and keeps those whose
                    // text form is under five characters (1234 stays, 12345 is dropped). It
                    // narrows them to ushort, and in the PANEL view pairs each with LEVEL_OPERATE.
                    if (view == Views.PANEL) return new PossibleValueProvider.ArrayPossibleValuesT<Tuple<ushort, Level>>(doip.UserTable.Users.Values.SelectMany(x => x.PortaAccessItems.Select(y=>y.Number)).Where(x=>x.ToString().ToCharArray().Length<5).Select(x=>(ushort)x).Select(x=>new Tuple<ushort, Level>(x,Level.LEVEL_OPERATE)).ToArray());
                    return new PossibleValueProvider.ArrayPossibleValuesT<ushort>(doip.UserTable.Users.Values.SelectMany(x => x.PortaAccessItems.Select(y => y.Number)).Where(x => x.ToString().ToCharArray().Length < 5).Select(x => (ushort)x).ToArray());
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
            var val = value as Tuple<ushort, Level>;
            // A number paired with LEVEL_OPERATE prints as "12 / " followed by that level's
            // translated resource text; any other value prints through ToString.
            if (val!=null) return $"{ val.Item1 } / {val.Item2.GetResourceString(translation, device.Fnc, Actions.ACT_ACCESS_USE, device.Address)}";
            return value.ToString();
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new NotImplementedException();
        }

        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            return value.ToString();
        }

        public object GetValue(nbtbase.classes.TTFncSet fncSel)
        {
            // A non-null OppositLvl means a level was stored, so its first byte comes back with
            // the number as a tuple, the same shape the PANEL choices use; otherwise only the
            // number is returned.
            if (fncSel.OppositLvl != null) return new Tuple<ushort, Level>(fncSel.GetUshortValue(), (Level)fncSel.OppositLvl[0]);
            return fncSel.GetUshortValue();
        }

        public object GetValue(nbtbase.classes.TTFncSet fncSel, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }

        public void SetValue(nbtbase.classes.TTFncSet fncSel, object value, Views view)
        {
            if (value is ushort v)
            {
                fncSel.SetUshort(v);
                // Attaching the level byte here means GetValue later returns a tuple for this
                // setting rather than a plain number.
                if (view == Views.PANEL)
                    fncSel.OppositLvl= new byte[] { (byte)Level.LEVEL_OPERATE};
                return;
            }
            if (value is Tuple<ushort, Level> t)
            {
                fncSel.SetUshort(t.Item1);
                // The stored level is always LEVEL_OPERATE, whatever level the tuple carries.
                fncSel.OppositLvl = new byte[] { (byte)Level.LEVEL_OPERATE };
                return;
            }
            
            throw new NotImplementedException();
        }

        public void SetValue(nbtbase.classes.TTFncSet fncSel, object value, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }
    }
}
