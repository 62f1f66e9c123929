/*
 * Translates a regime relationship read in the old function-set format into a new TTFncSet. The
 * address, action and numeric arguments come from the requested view and the source's Load code.
 * The single extension method ConvertRegime is the whole path: a switch on the view picks a table
 * of Load codes, and each matching code builds and returns one fresh TTFncSet. Any combination the
 * tables do not list ends in an UnSupportedRelationShipException that carries the source set, the
 * source device and the view. This includes any view with no case.
 */
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using ReaderFncSet = be.cyladex.nbtfile.old.TTFncSet;


namespace be.cyladex.nbtfile.extensions
{
    public static partial class TTFncSetEx
    {
        /// <summary>
        /// Builds and returns a new set rather than changing the input; from readerFncSet this
        /// method reads only Load, Lvl and Act. The result depends on views first and Load second,
        /// so one Load code can map to different actions per view. For example, Load 1 gives
        /// ReplaceGcbeByGpos under ECW, RegimeVariant under Ecu and TargetedCallExtended under ECO.
        /// </summary>
        private static TTFncSet ConvertRegime(this old.TTFncSet readerFncSet, doip.TTDevice sourceDevice, Views views, DoipTable doip)
        {
            // Each handled view either returns from inside its block or throws. Only AlmAtome can
            // break out of the switch, and any Views value without a case also falls through to
            // the throw at the end.
            switch (views)
            {
                // ECW is the only view that accepts Load 51. It turns the four day regimes into
                // ReplaceGcbeByGpos sets with 0xFE as third argument, while AUTO stays a plain
                // RegimeVariant with 0xFF.
                case Views.ECW:
                    {
                        // Load is tested in a fixed if/else chain, and the trailing comments name
                        // the regime each code selects. Here PROGRAMM ignores the source Lvl and
                        // always uses a TargetedCall with the constant 103.
                        if (readerFncSet.Load == 5) // PROGRAMM
                        {
                            return new TTFncSet(TTAdresses.CustomRegime, Actions.TargetedCall, 103, 0);
                        }
                        else if (readerFncSet.Load == 121) // CHANGE
                        {
                            // CHANGE and STARTTIME differ only in the third argument, 110 versus
                            // 111, and both pass 1 as the last argument. Ecu and ECO use the same
                            // two constants for these codes.
                            return new TTFncSet(TTAdresses.DefaultRegimeGroup, Actions.RegimeVariantTemporary, 110, 1);
                        }
                        else if (readerFncSet.Load == 122) // STARTTIME
                        {
                            return new TTFncSet(TTAdresses.DefaultRegimeGroup, Actions.RegimeVariantTemporary, 111, 1);
                        }
                        else if (readerFncSet.Load == 0) // AUTO
                        {
                            return new TTFncSet(TTAdresses.AutoRegime, Actions.RegimeVariant, 0xFF, 0);
                        }
                        else if (readerFncSet.Load == 1) // WORKDAY
                        {
                            // The target address is set to the same regime the set was built for,
                            // and AutoRegime is recorded as the opposite address. WEEKEND,
                            // PRESENSE and NONE repeat this pattern with their own regime.
                            var variant = new TTFncSet(TTAdresses.WorkDayRegime, Actions.ReplaceGcbeByGpos, 0xFE, 0);
                            variant.SetTargetAddres(TTAdresses.WorkDayRegime);
                            variant.SetOppositAddres(TTAdresses.AutoRegime); // AUTO as opposit
                            return variant;
                        }
                        else if (readerFncSet.Load == 2) // WEEKEND
                        {
                            var variant = new TTFncSet(TTAdresses.WeekendRegime, Actions.ReplaceGcbeByGpos, 0xFE, 0);
                            variant.SetTargetAddres(TTAdresses.WeekendRegime);
                            variant.SetOppositAddres(TTAdresses.AutoRegime); // AUTO as opposit
                            return variant;
                        }
                        else if (readerFncSet.Load == 3) // PRESENSE
                        {
                            var variant = new TTFncSet(TTAdresses.PresenseRegime, Actions.ReplaceGcbeByGpos, 0xFE, 0);
                            variant.SetTargetAddres(TTAdresses.PresenseRegime);
                            variant.SetOppositAddres(TTAdresses.AutoRegime); // AUTO as opposit
                            return variant;
                        }
                        else if (readerFncSet.Load == 4) // NONE
                        {
                            var variant = new TTFncSet(TTAdresses.NoneRegime, Actions.ReplaceGcbeByGpos, 0xFE, 0);
                            variant.SetTargetAddres(TTAdresses.NoneRegime);
                            variant.SetOppositAddres(TTAdresses.AutoRegime); // AUTO as opposit
                            return variant;
                        }
                        else if (readerFncSet.Load == 51) // CUSTOMREGIME
                        {
                            // Load 51 becomes a Thermo action on CustomRegime with 254. Under Ecu,
                            // ECO and AlmAtome the same code is rejected.
                            return new TTFncSet(TTAdresses.CustomRegime, Actions.Thermo, 254, 0);
                        }
                        else
                        {
                            // Any other Load under ECW throws here, with the source set, device
                            // and view attached to the exception.
                            throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to to regime with view " + views + " for action " + readerFncSet.Act);
                        }
                    }
                // Ecu maps each code to a RegimeVariant, or a RegimeVariantTemporary for CHANGE
                // and STARTTIME, without setting target or opposite addresses.
                case Views.Ecu:
                    {
                        if (readerFncSet.Load == 5) // PROGRAMM
                        {
                            // Unlike ECW, PROGRAMM passes the source Lvl through as the third
                            // argument, so the source level survives the conversion. For example,
                            // a source with Lvl 7 yields a CustomRegime RegimeVariant carrying 7.
                            return new TTFncSet(TTAdresses.CustomRegime, Actions.RegimeVariant, readerFncSet.Lvl, 0);
                        }
                        else if (readerFncSet.Load == 121) // CHANGE
                        {
                            return new TTFncSet(TTAdresses.DefaultRegimeGroup, Actions.RegimeVariantTemporary, 110, 1);
                        }
                        else if (readerFncSet.Load == 122) // STARTTIME
                        {
                            return new TTFncSet(TTAdresses.DefaultRegimeGroup, Actions.RegimeVariantTemporary, 111, 1);
                        }
                        else if (readerFncSet.Load == 0) // AUTO
                        {
                            return new TTFncSet(TTAdresses.AutoRegime, Actions.RegimeVariant, 0xFF, 0);
                        }
                        else if (readerFncSet.Load == 1) // WORKDAY
                        {
                            return new TTFncSet(TTAdresses.WorkDayRegime, Actions.RegimeVariant, 0xFF, 0);
                        }
                        else if (readerFncSet.Load == 2) // WEEKEND
                        {
                            return new TTFncSet(TTAdresses.WeekendRegime, Actions.RegimeVariant, 0xFF, 0);
                        }
                        else if (readerFncSet.Load == 3) // PRESENSE
                        {
                            return new TTFncSet(TTAdresses.PresenseRegime, Actions.RegimeVariant, 0xFF, 0);
                        }
                        else if (readerFncSet.Load == 4) // NONE
                        {
                            return new TTFncSet(TTAdresses.NoneRegime, Actions.RegimeVariant, 0xFF, 0);
                        }
                        else
                        {
                            throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to to regime with view " + views + " for action " + readerFncSet.Act);
                        }
                    }
                // For PROGRAMM, CHANGE, STARTTIME and AUTO, ECO builds the same sets as Ecu but
                // also fills OppositLvl with a one-byte array. The day regimes instead become
                // TargetedCallExtended sets with target and opposite addresses.
                case Views.ECO:
                    {
                        if (readerFncSet.Load == 5) // PROGRAMM
                        {
                            var variant = new TTFncSet(TTAdresses.CustomRegime, Actions.RegimeVariant, readerFncSet.Lvl, 0);
                            // A new byte[1] holds a single zero byte, so PROGRAMM gets 0 as its
                            // opposite level, whereas the next three branches get 254.
                            variant.OppositLvl = new byte[1];
                            return variant;
                        }
                        else if (readerFncSet.Load == 121) // CHANGE
                        {
                            var variant = new TTFncSet(TTAdresses.DefaultRegimeGroup, Actions.RegimeVariantTemporary, 110, 1);
                            variant.OppositLvl = new byte[1] {254};
                            return variant;
                        }
                        else if (readerFncSet.Load == 122) // STARTTIME
                        {
                            var variant = new TTFncSet(TTAdresses.DefaultRegimeGroup, Actions.RegimeVariantTemporary, 111, 1);
                            variant.OppositLvl = new byte[1] { 254 };
                            return variant;
                        }
                        else if (readerFncSet.Load == 0) // AUTO
                        {
                            var variant = new TTFncSet(TTAdresses.AutoRegime, Actions.RegimeVariant, 0xFF, 0);
                            variant.OppositLvl = new byte[1] { 254 };
                            return variant;
                        }
                        else if (readerFncSet.Load == 1) // WORKDAY
                        {
                            // Uses the same target and opposite pattern as ECW, but with
                            // TargetedCallExtended and 0xFF instead of ReplaceGcbeByGpos and 0xFE.
                            // OppositLvl is not assigned on these four branches.
                            var variant = new TTFncSet(TTAdresses.WorkDayRegime, Actions.TargetedCallExtended, 0xFF, 0);
                            variant.SetTargetAddres(TTAdresses.WorkDayRegime);
                            variant.SetOppositAddres(TTAdresses.AutoRegime); // AUTO as opposit
                            return variant;
                        }
                        else if (readerFncSet.Load == 2) // WEEKEND
                        {
                            var variant = new TTFncSet(TTAdresses.WeekendRegime, Actions.TargetedCallExtended, 0xFF, 0);
                            variant.SetTargetAddres(TTAdresses.WeekendRegime);
                            variant.SetOppositAddres(TTAdresses.AutoRegime); // AUTO as opposit
                            return variant;
                        }
                        else if (readerFncSet.Load == 3) // PRESENSE
                        {
                            var variant = new TTFncSet(TTAdresses.PresenseRegime, Actions.TargetedCallExtended, 0xFF, 0);
                            variant.SetTargetAddres(TTAdresses.PresenseRegime);
                            variant.SetOppositAddres(TTAdresses.AutoRegime); // AUTO as opposit
                            return variant;
                        }
                        else if (readerFncSet.Load == 4) // NONE
                        {
                            var variant = new TTFncSet(TTAdresses.NoneRegime, Actions.TargetedCallExtended, 0xFF, 0);
                            variant.SetTargetAddres(TTAdresses.NoneRegime);
                            variant.SetOppositAddres(TTAdresses.AutoRegime); // AUTO as opposit
                            return variant;
                        }
                        else
                        {
                            throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to to regime with view " + views + " for action " + readerFncSet.Act);
                        }
                    }
                // AlmAtome turns PROGRAMM and each day regime into an Event with 0xFF as third
                // argument. Each result explicitly sets Condition to NoCondition and
                // ConditionOperator to EQUALS_OP. There is no branch here for CHANGE, STARTTIME or
                // 51.
                case Views.AlmAtome:
                    {

                        if (readerFncSet.Load == 5) // PROGRAMM
                            {
                                return new TTFncSet(TTAdresses.CustomRegime, Actions.Event, 0xFF, 0) {Condition = ConditionPropertie.NoCondition, ConditionOperator = ConditionalOperator.EQUALS_OP};
                            }
                            else if (readerFncSet.Load == 0) // AUTO
                            {
                                return new TTFncSet(TTAdresses.AutoRegime, Actions.Event, 0xFF, 0) {Condition = ConditionPropertie.NoCondition, ConditionOperator = ConditionalOperator.EQUALS_OP};
                            }
                            else if (readerFncSet.Load == 1) // WORKDAY
                            {
                                return new TTFncSet(TTAdresses.WorkDayRegime, Actions.Event, 0xFF, 0) {Condition = ConditionPropertie.NoCondition, ConditionOperator = ConditionalOperator.EQUALS_OP};
                            }
                            else if (readerFncSet.Load == 2) // WEEKEND
                            {
                                return new TTFncSet(TTAdresses.WeekendRegime, Actions.Event, 0xFF, 0) {Condition = ConditionPropertie.NoCondition, ConditionOperator = ConditionalOperator.EQUALS_OP};
                            }
                            else if (readerFncSet.Load == 3) // PRESENSE
                            {
                                return new TTFncSet(TTAdresses.PresenseRegime, Actions.Event, 0xFF,
                                        0) {Condition = ConditionPropertie.NoCondition, ConditionOperator = ConditionalOperator.EQUALS_OP};
                            }
                            else if (readerFncSet.Load == 4) // NONE
                            {
                                return new TTFncSet(TTAdresses.NoneRegime, Actions.Event, 0xFF,
                                        0) {Condition = ConditionPropertie.NoCondition, ConditionOperator = ConditionalOperator.EQUALS_OP};
                            }

                    // A Load code without a branch above reaches this break, leaves the switch and
                    // is rejected by the throw below. So an unknown AlmAtome code fails the same
                    // way as in the other views, just one step later.
                    break;
                }
            }

            // This is the shared failure point for unmatched AlmAtome codes and for any Views
            // value that no case handles.
            throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to to regime with view " + views + " for action " + readerFncSet.Act);
        }
    }
}
