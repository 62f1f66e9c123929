/*
 * Supplies the REGIME function's actions, condition values and display text, and converts chosen
 * values to and from a TTFncSet record. GetPossibleActions builds one entry per regime action,
 * with a value set that depends on the view, the level filters and whether the device belongs to a
 * regime group in the DoipTable. SetValue writes a chosen value into the record's level, opposite
 * level or target and opposite addresses. GetValue reads the record back into the same shapes:
 * Level, Tuple<Level, Level>, TTAdres or Tuple<TTAdres, TTAdres>. GetTextForValue turns those
 * shapes into translated text. The static attribute cache is filled once and only read after that.
 */
#pragma warning disable 1591

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using be.cyladex.nbtbase.Attributes;
    using be.cyladex.nbtbase.classes;
    using be.cyladex.nbtbase.constants;
    using be.cyladex.nbtbase.Extensions;
    using be.cyladex.nbtbase.interfaces;
    using be.cyladex.nbtfile.doip.Extensions;
    using ActionPV = be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;

    public class RegimeActionProvider : IActionProvider
    {
        /// <summary>
        /// Holds the AdditionalPropertieForActionAttribute of each regime action, looked up for
        /// Functions.REGIME. Only the six actions set in the static constructor are keys, so
        /// indexing with any other action throws KeyNotFoundException. A null value means the
        /// action carries no such attribute for this function.
        /// </summary>
        private static Dictionary<Actions, AdditionalPropertieForActionAttribute> _attributesChach;

        /// <summary>
        /// Runs once before the type is first used, so the enum attribute lookups happen once and
        /// not on every GetPossibleActions call.
        /// </summary>
        static RegimeActionProvider()
        {
            _attributesChach = new Dictionary<Actions, AdditionalPropertieForActionAttribute>();
            _attributesChach[Actions.AUTO] = Actions.AUTO.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.REGIME);
            _attributesChach[Actions.DAY_REGIME] = Actions.DAY_REGIME.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.REGIME);
            _attributesChach[Actions.AUTO_ONE_BTN] = Actions.AUTO_ONE_BTN.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.REGIME);
            _attributesChach[Actions.WEND_REGIME] = Actions.WEND_REGIME.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.REGIME);
            _attributesChach[Actions.WEND_REGIME2] = Actions.WEND_REGIME2.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.REGIME);
            _attributesChach[Actions.PRESS_REGIME] = Actions.PRESS_REGIME.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Functions.REGIME);
        }

        public Functions Function => Functions.REGIME;

        /// <summary>
        /// Returns six entries in a fixed order: AUTO, DAY_REGIME, AUTO_ONE_BTN, WEND_REGIME,
        /// WEND_REGIME2, PRESS_REGIME. Each entry's value set and additional-property map are
        /// computed as the array is built, so an exception from any of them aborts the whole call.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
            return new[]
            {
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.AUTO, GetPossbleValues(Actions.AUTO, device, view, levelFilters, doip), GetAdditionalProperties(Actions.AUTO, device, doip)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.DAY_REGIME, GetPossbleValues(Actions.DAY_REGIME, device, view, levelFilters, doip), GetAdditionalProperties(Actions.DAY_REGIME, device, doip)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.AUTO_ONE_BTN, GetPossbleValues(Actions.AUTO_ONE_BTN, device, view, levelFilters, doip), GetAdditionalProperties(Actions.AUTO_ONE_BTN, device, doip)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.WEND_REGIME, GetPossbleValues(Actions.WEND_REGIME, device, view, levelFilters, doip), GetAdditionalProperties(Actions.WEND_REGIME, device, doip)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.WEND_REGIME2, GetPossbleValues(Actions.WEND_REGIME2, device, view, levelFilters, doip), GetAdditionalProperties(Actions.WEND_REGIME2, device, doip)),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.PRESS_REGIME, GetPossbleValues(Actions.PRESS_REGIME, device, view, levelFilters, doip), GetAdditionalProperties(Actions.PRESS_REGIME, device, doip)),
            };
        }

        /// <summary>
        /// Returns an empty dictionary when the cached attribute is null. Otherwise it maps each
        /// AdditionalProperties member selected by the attribute's mask to that member's value set.
        /// </summary>
        private IDictionary<AdditionalProperties, IPossibleValues> GetAdditionalProperties(Actions action, TTDevice device, DoipTable doip)
        {
            var ret = new Dictionary<AdditionalProperties, IPossibleValues>();

            var addProps = _attributesChach[action];
            if (addProps == null)
            {
                return ret;
            }

            // Enum.GetValues lists every declared member, and HasFlag keeps the members whose bits
            // are all present in the mask. A member with value zero, if the enum declares one,
            // passes HasFlag for any mask.
            foreach(var addProp in Enum.GetValues(typeof(AdditionalProperties)).OfType<AdditionalProperties>().Where(x => addProps.AdditionalProperties.HasFlag(x)))
            {
                ret[addProp] = GetPossbleValues(addProp, action, device, doip);
            }

            return ret;
        }

        private IPossibleValues GetPossbleValues(AdditionalProperties prop, Actions action, TTDevice device, DoipTable doip)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Chooses the value set for each action. The result depends on the view, the level filters
        /// and, for the address-based actions, on whether the device belongs to a regime group.
        /// </summary>
        private IPossibleValues GetPossbleValues(Actions action, TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
            switch (action)
            {
                case Actions.AUTO:
                    return new SinglePossibleValue<Level>(Level.TOGGLE_STATE);

                case Actions.AUTO_ONE_BTN:
                    // The more specific test comes first. In ACTION_SINGLE_DEVICE view without
                    // LevelFilters.ALL, the choices are the pairs AUTO/OFF and OFF/OFF. With ALL
                    // set, only AUTO/OFF is offered. In any other view, the plain levels AUTO and
                    // OFF are offered with no opposite level.
                    if(view == Views.ACTION_SINGLE_DEVICE && !levelFilters.HasFlag(LevelFilters.ALL))
                        return new ActionPV.ArrayPossibleValuesT<Tuple<Level, Level>>(new Tuple<Level, Level>(Level.AUTO, Level.OFF), new Tuple<Level, Level>(Level.OFF, Level.OFF));

                    if(view == Views.ACTION_SINGLE_DEVICE)
                        return new ActionPV.ArrayPossibleValuesT<Tuple<Level, Level>>(new Tuple<Level, Level>(Level.AUTO, Level.OFF));

                    return new ActionPV.ArrayPossibleValuesT<Level>(Level.AUTO, Level.OFF);

                case Actions.WEND_REGIME2:
                    // In single-device view, AUTO is offered with AUTO2 as its opposite level.
                    // Other views offer AUTO alone.
                    if(view == Views.ACTION_SINGLE_DEVICE)
                        return new ActionPV.ArrayPossibleValuesT<Tuple<Level, Level>>(new Tuple<Level, Level>(Level.AUTO, Level.AUTO2));

                    return new ActionPV.ArrayPossibleValuesT<Level>(Level.AUTO);

                case Actions.DAY_REGIME:
                    // A device outside every regime group gets no values. This test has to come
                    // before GetPartOfGroup, which is then called with the same address.
                    if(!doip.IsPartOfGroup(device.Address))
                        return NoPossibleValues.Instance;

                    // The group's DeaultRegime becomes the second address of the pair, which
                    // SetValue stores as the opposite address.
                    var deafultWeekend = doip.GetPartOfGroup<TTRegimeGroup>(device.Address).DeaultRegime;

                    return new SinglePossibleValue<Tuple<TTAdres, TTAdres>>(new Tuple<TTAdres, TTAdres>(device.Address, deafultWeekend));

                case Actions.WEND_REGIME:
                    if(!doip.IsPartOfGroup(device.Address))
                        return NoPossibleValues.Instance;

                    if(view == Views.ACTION_SINGLE_DEVICE)
                    {
                        var deafultWeekend2 = doip.GetPartOfGroup<TTRegimeGroup>(device.Address).DeaultRegime;

                        return new SinglePossibleValue<Tuple<TTAdres, TTAdres>>(new Tuple<TTAdres, TTAdres>(device.Address, deafultWeekend2));
                    }

                    // Outside single-device view only the target address is offered. SetValue adds
                    // an opposite address for a TTAdres only in single-device view.
                    return new SinglePossibleValue<TTAdres>(device.Address);

                case Actions.PRESS_REGIME:
                    return NoPossibleValues.Instance;

                default:
                    // Any action outside the six regime actions ends up here.
                    throw new System.NotImplementedException("");
            }
        }

        /// <summary>
        /// Offers one condition, VALUE, with the levels AUTO and OFF. Its operators come from that
        /// enum member's attribute.
        /// </summary>
        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            return new[]
            {
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.VALUE, GetPossbleValues(ConditionPropertie.VALUE), GetPossibleOperators(ConditionPropertie.VALUE)),
            };
        }

        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
        {
            // Reads RequiredOperators from the PossibleConditionalOperatorsAttribute attached to
            // the condition's enum member.
            return new ActionPV.ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }

        private IPossibleValues GetPossbleValues(ConditionPropertie action)
        {
            if (action == ConditionPropertie.VALUE)
            {
                return new ActionPV.ArrayPossibleValuesT<Level>(Level.AUTO, Level.OFF);
            }

            throw new System.NotImplementedException("");
        }

        public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation)
        {
            // The function used for the lookup is cast from device.Fnc, not taken from this
            // provider's Function property.
            return action.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation)
        {
            return condition.GetResourceString(translation, (Functions)device.Fnc);
        }

        /// <summary>
        /// Tests the value's type in a fixed order and falls back to ToString for any shape it does
        /// not recognise.
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is Level)
            {
                var val = (Level)value;

                return val.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }

            if (value is Tuple<Level, Level>)
            {
                var val = (Tuple<Level, Level>)value;

                // A level pair is shown as two translations joined by " / ". For example, (AUTO,
                // OFF) becomes the AUTO text, then " / ", then the OFF text.
                return val.Item1.GetResourceString(translation, (Functions)device.Fnc, action, device.Address) + " / " + val.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }

            if (value is TTAdres)
            {
                // Any single address is shown as the AUTO level text, whatever the address is.
                return Level.AUTO.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }

            // The first address is compared with the known regime addresses in turn, and the first
            // match picks a resource key. If none match and both addresses are equal, the pair is
            // shown as AUTO / AUTO2. Otherwise the code falls through to ToString.
            if (value is Tuple<TTAdres, TTAdres> adres)
            {
                if (adres.Item1.Equals(TTAdresses.WorkDayRegime))
                    return translation.GetResourceManager("be.cyladex.resources.NBTRes.ProSoftRes").GetString("WORK_AUTO");
                if (adres.Item1.Equals(TTAdresses.WeekendRegime))
                    return translation.GetResourceManager("be.cyladex.resources.NBTRes.ProSoftRes").GetString("WEND_AUTO");
                if (adres.Item1.Equals(TTAdresses.PresenseRegime))
                    return translation.GetResourceManager("be.cyladex.resources.NBTRes.ProSoftRes").GetString("PRESS_AUTO");
                if (adres.Item1.Equals(TTAdresses.NoneRegime))
                    return translation.GetResourceManager("be.cyladex.resources.NBTRes.ProSoftRes").GetString("NONE_AUTO");

                if (adres.Item1.Equals(adres.Item2))
                    return Level.AUTO.GetResourceString(translation, (Functions)device.Fnc, action, device.Address) + " / " + Level.AUTO2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }

            return value.ToString();
        }

        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is Level)
            {
                var val = (Level)value;

                // Condition values are translated with Actions.MEM_CHECK as the action context.
                return val.GetResourceString(translation, (Functions)device.Fnc, Actions.MEM_CHECK, device.Address);
            }

            return value.ToString();
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Reads the record back into the value shape that matches its action, and condition
        /// records are checked after all action cases. The method also changes the record for AUTO,
        /// AUTO_ONE_BTN and WEND_REGIME.
        /// </summary>
        public object GetValue(TTFncSet fncSel)
        {
            if (fncSel.Act == Actions.AUTO || fncSel.Act == Actions.AUTO_ONE_BTN)
            {
                if (fncSel.OppositLvl != null)
                {
                    // Only the first opposite level is read, so a non-null but empty array throws.
                    // For example, Lvl AUTO with OppositLvl [AUTO2] rewrites the array to [OFF]
                    // and returns (AUTO, OFF).
                    if (fncSel.OppositLvl[0] == (int)Level.AUTO2)
                    {
                        fncSel.OppositLvl[0] = (int)Level.OFF;
                    }

                    return new Tuple<Level, Level>((Level)fncSel.Lvl, (Level)fncSel.OppositLvl[0]);
                }

                return (Level)fncSel.Lvl;
            }

            if (fncSel.Act == Actions.WEND_REGIME2 || fncSel.Act == Actions.AUTO_ONE_BTN)
            {
                if (fncSel.OppositLvl != null)
                {
                    // WEND_REGIME2 pairs keep their opposite level unchanged, so (AUTO, AUTO2)
                    // comes back as stored.
                    return new Tuple<Level, Level>((Level)fncSel.Lvl, (Level)fncSel.OppositLvl[0]);
                }

                return (Level)fncSel.Lvl;
            }

            if (fncSel.Act == Actions.WEND_REGIME)
            {
                if (fncSel.OppositLvl != null)
                {
                    // An opposite level of AUTO2 replaces the record's opposite address with
                    // AutoRegime before the pair is read.
                    if (fncSel.OppositLvl[0] == (int)Level.AUTO2)
                    {
                        fncSel.SetOppositAddres(TTAdresses.AutoRegime);
                    }

                    return new Tuple<TTAdres, TTAdres>(fncSel.GetTargetAdres(), fncSel.GetOppositAdres());
                }

                return fncSel.GetTargetAdres();
            }

            if (fncSel.Act == Actions.DAY_REGIME)
            {

                // DAY_REGIME always returns an address pair and never looks at OppositLvl.
                return new Tuple<TTAdres, TTAdres>(fncSel.GetTargetAdres(), fncSel.GetOppositAdres());
            }

            if (fncSel.Act == Actions.PRESS_REGIME)
            {
                return (Level)fncSel.Lvl;
            }

            // Reached only when the action matched none of the cases above.
            if (fncSel.Condition == ConditionPropertie.VALUE)
            {
                return (Level)fncSel.Lvl;
            }

            throw new System.NotImplementedException();
        }

        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Writes a value produced by GetPossbleValues or GetValue into the record, and the value's
        /// runtime type decides which fields are set. The NoPossibleValues singleton is matched by
        /// reference and leaves the record unchanged.
        /// </summary>
        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            if (value == NoPossibleValues.Instance)
                return;

            if (value is Level)
            {
                var lvl = (Level)value;
                fncSel.Lvl = (byte)lvl;

                // In single-device view a new one-element OppositLvl array is allocated, holding
                // 0. In other views the existing OppositLvl is kept.
                if (view == Views.ACTION_SINGLE_DEVICE)
                {
                    fncSel.OppositLvl = new byte[1];
                }

                return;
            }

            if (value is Tuple<Level, Level>)
            {
                var tuple = (Tuple<Level, Level>)value;
                fncSel.Lvl = (byte)tuple.Item1;
                fncSel.OppositLvl = new[] { (byte)tuple.Item2 };

                return;
            }

            // A string is turned into an address with the ToAdres extension and then handled like
            // a TTAdres.
            if (value is string)
            {
                var tuple = (string)value;

                // Every address-based value, whether string, TTAdres or address pair, sets Lvl to
                // 255 and stores the address as the target.
                fncSel.Lvl = 255;
                fncSel.SetTargetAddres(tuple.ToAdres());

                // In single-device view AutoRegime is stored as the opposite address.
                if (view == Views.ACTION_SINGLE_DEVICE)
                {
                    var adres = TTAdresses.AutoRegime;
                    fncSel.SetOppositAddres(adres);
                }

                return;
            }

            if (value is TTAdres)
            {
                var tuple = (TTAdres)value;

                fncSel.Lvl = 255;
                fncSel.SetTargetAddres(tuple);

                if (view == Views.ACTION_SINGLE_DEVICE)
                {
                    var adres = TTAdresses.AutoRegime;
                    fncSel.SetOppositAddres(adres);
                }

                return;
            }


            // An address pair sets both target and opposite addresses, whatever the view.
            if (value is Tuple<TTAdres, TTAdres>)
            {
                var tuple = (Tuple<TTAdres, TTAdres>)value;

                fncSel.Lvl = 255;
                fncSel.SetTargetAddres(tuple.Item1);
                fncSel.SetOppositAddres(tuple.Item2);

                return;
            }

            // Any other value type, including null, reaches this line.
            throw new System.NotImplementedException();
        }

        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
        {
            throw new System.NotImplementedException();
        }
    }
}
#pragma warning restore 1591
