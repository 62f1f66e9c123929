/*
 * Supplies the message function's single Enable action and converts its level values between
 * function-set records and display text. A record holds either one Level in Lvl or, when
 * OppositLvl is present, a pair of Lvl and the first OppositLvl byte. GetValue and SetValue
 * convert between these two shapes in both directions, and GetTextForValue renders either one. The
 * view passed to GetPossibleActions decides which shape is offered, and SetValue takes the same
 * view to decide whether to write OppositLvl.
 */
using System;
using System.Collections.Generic;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    class MessageActionProvider : IActionProvider
    {


        public Functions Function { get => Functions.Messages; }
        /// <summary>
        /// Returns exactly one entry, Enable, with an empty additional-property dictionary; the
        /// values it offers depend on the view.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
            return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[]
            {
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.Enable, GetPossbleValues(Actions.Enable, view), new Dictionary<AdditionalProperties, IPossibleValues>()),
            };
        }

        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {

            // An empty array rather than null, so message devices offer no conditions and callers
            // can iterate without a check.
            return new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[0];

        }
        IPossibleValues GetPossbleValues(Actions action, Views view)
        {
            switch (action)
            {
                case Actions.Enable:
                    {

                        // In the Level view the single value Show is transformed into the pair
                        // (Show, NoChange), the same Lvl/OppositLvl shape SetValue writes; every
                        // other view offers plain Show.
                        switch (view)
                        {
                            
                            case Views.Level:
                                return new SinglePossibleValue<Level>(Level.Show).Transform(x => new Tuple<Level, Level>(x, Level.NoChange));
                            default:
                                return new SinglePossibleValue<Level>(Level.Show);
                        }
                    }
            }

            throw new NotImplementedException("");
        }


        public string GetTextForAction(TTDevice device, Actions action, be.cyladex.nbtbase.interfaces.ITranslationResourceService translation)
        {
            // The text is looked up with the device's Fnc cast to Functions, not with this
            // provider's Function.
            return action.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, be.cyladex.nbtbase.interfaces.ITranslationResourceService translation)
        {
            return condition.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, be.cyladex.nbtbase.interfaces.ITranslationResourceService translation, DoipTable doipTable)
        {

            if (value is Level)
            {
                var level = (Level)value;

                return level.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }

            // A pair renders as both translated levels joined by " / ", so (Show, NoChange)
            // becomes the Show text, a slash, then the NoChange text.
            var tuple = value as Tuple<Level, Level>;

            if (tuple != null)
            {
                return tuple.Item1.GetResourceString(translation, (Functions)device.Fnc, action, device.Address) + " / " + tuple.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }

            return value.ToString(); ;
        }
         public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, be.cyladex.nbtbase.interfaces.ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new NotImplementedException();
        }
        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, be.cyladex.nbtbase.interfaces.ITranslationResourceService translation, DoipTable doipTable)
        {

            if (value is Level)
            {
                var level = (Level)value;

                // A condition has no action, so Empty13 is passed as the action argument for the
                // level text.
                return level.GetResourceString(translation, (Functions)device.Fnc, Actions.Empty13, device.Address);
            }

            return value.ToString();
        }

        public object GetValue(TTFncSet fncSel)
        {

            // A present OppositLvl means the record holds a pair; only its first byte is read.
            if (fncSel.OppositLvl != null) 
            {
                // This changes the record itself: a stored 0xFE is overwritten with 0 before the
                // cast, so the returned pair and any later read both see 0.
                if (fncSel.OppositLvl[0] == 0xFE) fncSel.OppositLvl[0] = 0;

                return new Tuple<Level, Level>((Level)fncSel.Lvl, (Level)fncSel.OppositLvl[0]);

            }

            return (Level)fncSel.Lvl;
        }
        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }
        public void SetValue(TTFncSet fncSel, object value, Views view)
        {

            // The sentinel for valueless actions is compared by reference and leaves the record
            // untouched.
            if (value == NoPossibleValues.Instance)
                return;

            if (value is Level)
            {
                var level = (Level)value;
                fncSel.Lvl = (byte)level;

                // In the Level view a single level still gets a one-byte OppositLvl of 0, so
                // GetValue later reads it back as a pair; other views keep whatever OppositLvl was
                // there.
                if (view == Views.Level)
                {
                    fncSel.OppositLvl = new byte[1] { 0 };
                }

                return;
            }

            var tuple = value as Tuple<Level, Level>;

            if (tuple != null)
            {
                fncSel.Lvl = (byte)tuple.Item1;
                // Item2 becomes the only byte of a new OppositLvl array, replacing any earlier
                // one.
                fncSel.OppositLvl = new byte[1] { (byte)tuple.Item2 };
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
