/*
 * Converts relationship records read in the old format (old.TTFncSet) into new TTFncSet objects.
 * There is one private static extension method per kind of target. Each method branches first on
 * the view, then on the reader's Lvl or Act code, and in some cases on the source device's Fnc or
 * type. Each accepted branch builds a fresh TTFncSet at the address returned by GetTTAdres and
 * fills in fixed Act, Lvl, Condition, Centrale and Opt values. Combinations a method does not
 * handle throw UnSupportedRelationShipException, which carries the reader record, the source
 * device, the view and a message. Only ConvertCalculation uses the DoipTable and the shared
 * ActionProvider singleton; the other methods depend only on their arguments.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.motors;

namespace be.cyladex.nbtfile.extensions
{
    using DoipActionProvider = doip.ActionProvider.ActionProvider;

    public static partial class TTFncSetEx
    {
        /// <summary>
        /// Handles only the graphical editor view and always produces a boolean condition with mFnc
        /// 28. The reader's level is reduced to two values: 255 stays 255, and any other level,
        /// such as 0 or 100, becomes 0. Every other view reaches the exception at the end.
        /// </summary>
        static TTFncSet ConvertDigitalInput(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
        {
            if (views == Views.GraphicalEditor)
            {
                // Only an exact 255 counts as the high state here; the else branch takes every
                // other byte without a further check.
                if (readerFncSet.Lvl == 255)
                {
                    TTFncSet newFncSet = new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        mFnc = 28,
                        Condition = ConditionPropertie.Boolean,
                        Lvl = 255
                    };
                    // A motor source (TTMotorBase or a subclass) also gets FLAG_RESET as its
                    // action. For any other source, Act is left as the TTFncSet constructor sets
                    // it.
                    if (sourceDevice is TTMotorBase)
                        newFncSet.Act = Actions.FLAG_RESET;
                    return newFncSet;
                }
                else
                {
                    // Low branch: levels 0 to 254 all arrive here, so any intermediate level read
                    // from the old record is lost after conversion.
                    TTFncSet newFncSet1 = new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        mFnc = 28,
                        Condition = ConditionPropertie.Boolean,
                        Lvl = 0
                    };
                    if (sourceDevice is TTMotorBase)
                        newFncSet1.Act = Actions.FLAG_RESET;
                    return newFncSet1;
                }
            }
            // The message builds its text from the reader's mFnc code and the view, so the failing
            // input can be identified from the exception text alone.
            throw new exceptions.UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                "Unable to convert relationship to " + readerFncSet.mFnc.ToString() + " with view " + views.ToString());
        }

        /// <summary>
        /// Accepts only the floor plan view and only reader levels 255 and 0. Both become a SET
        /// with a one-byte opposite level of 0. Unlike most converters here, Centrale is copied
        /// from the reader rather than forced to 0x01. Any other level, or any other view, throws;
        /// the message names the reader's Act, not its Lvl.
        /// </summary>
        static TTFncSet ConvertFanCoil(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
        {
            if (views == Views.FloorPlan)
            {
                if (readerFncSet.Lvl == 255)
                {
                    // Reader level 255 gives SET 255. OppositLvl holds one byte, 0, the same array
                    // content as the level-0 branch below.
                    var devFncSet = new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Centrale = readerFncSet.Centrale,
                        Act = Actions.SET,
                        Lvl = 255,
                        OppositLvl = new byte[] { 0x00 }
                    };

                    return devFncSet;
                }
                else if (readerFncSet.Lvl == 0)
                {
                    // Reader level 0 gives SET 0 with the same single-byte opposite level, so the
                    // two results differ only in Lvl.
                    var devFncSet = new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Centrale = readerFncSet.Centrale,
                        Act = Actions.SET,
                        Lvl = 0,
                        OppositLvl = new byte[] { 0x00 }
                    };

                    return devFncSet;
                }
                else
                    throw new exceptions.UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                        "Unable to convert relationship to fan coil with view " + views.ToString() + " for action " +
                        readerFncSet.Act.ToString());
            }
            else
                throw new exceptions.UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                    "Unable to convert relationship to fan coil with view " + views.ToString() + " for action " +
                    readerFncSet.Act.ToString());
        }

        /// <summary>
        /// Splits on view four ways. The graphical editor gives a boolean condition, and the floor
        /// plan gives a SET with an opposite level. The home page gives a fixed LVL_75_FADE at 103.
        /// Any other view gives SET 255, SET 0, or the fade for Act 3. Centrale is 0x01 in every
        /// result.
        /// </summary>
        static TTFncSet ConvertProcessFunction(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
        {
            if (views == Views.GraphicalEditor)
            {
                // In the graphical editor no level is rejected: 255 stays 255, and everything else
                // becomes the Lvl 0 condition built below.
                if (readerFncSet.Lvl == 255)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Centrale = 1,
                        Condition = ConditionPropertie.Boolean,
                        Lvl = 255
                    };
                }
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Centrale = 1,
                    Condition = ConditionPropertie.Boolean,
                    Lvl = 0
                };
            }
            else if (views == Views.FloorPlan)
            {
                // The floor plan is stricter than the graphical editor. Levels other than 255 and
                // 0, for example 50, throw instead of collapsing to 0.
                if (readerFncSet.Lvl == 255)
                {
                    var devFncSet = new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Centrale = 0x01,
                        Act = Actions.SET,
                        Lvl = 255,
                        OppositLvl = new byte[] { 0x00 }
                    };
                    return devFncSet;
                }
                else if (readerFncSet.Lvl == 0)
                {
                    var devFncSet = new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Centrale = 0x01,
                        Act = Actions.SET,
                        Lvl = 0,
                        OppositLvl = new byte[] { 0x00 }
                    };

                    return devFncSet;
                }
                else
                    throw new exceptions.UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                        "Unable to convert relationship to process function with view " + views.ToString() +
                        " for action " + readerFncSet.Act.ToString());
            }
            else if (views == Views.HomePage)
            {
                // The home page result ignores the reader's Lvl and Act completely, so every
                // record converts to the same fade at level 103.
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Centrale = 0x01,
                    Act = Actions.LVL_75_FADE,
                    Lvl = 103
                };
            }
            else
            {
                // Order matters here: Lvl is tested before Act. A record with Lvl 255 and Act 3
                // becomes SET 255, not the fade. The Act 3 test is reached only when Lvl is
                // neither 255 nor 0.
                if (readerFncSet.Lvl == 255)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Centrale = 0x01,
                        Act = Actions.SET,
                        Lvl = 255
                    };
                }
                else if (readerFncSet.Lvl == 0)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Centrale = 0x01,
                        Act = Actions.SET,
                        Lvl = 0
                    };
                }
                else if (readerFncSet.Act == 3)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Centrale = 0x01,
                        Act = Actions.LVL_75_FADE,
                        Lvl = 103
                    };
                }
                else
                    throw new exceptions.UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                        "Unable to convert relationship to process function with view " + views.ToString() +
                        " for action " + readerFncSet.Act.ToString());
            }
        }

        /// <summary>
        /// Ignores the view, level, action, source device and table. Every record becomes TOGGLE at
        /// level 254 with Centrale 0x01, and this converter never throws.
        /// </summary>
        static TTFncSet ConvertTransparent(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
        {
            return new TTFncSet(readerFncSet.GetTTAdres())
            {
                Centrale = 0x01,
                Act = Actions.TOGGLE,
                Lvl = 254
            };
        }

        /// <summary>
        /// The floor plan and scene management views copy the reader's level into a SET. In other
        /// views, a source with Fnc 58 is handled first, and then the reader's Act code selects the
        /// result. For example, Act 12 gives FLAG_TOGGLE at level 110 with Opt 0x01. Act 10 and Act
        /// 11 give FLAG_CHECK at levels 112 and 113.
        /// </summary>
        static TTFncSet ConvertVentilation(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
        {
            // Stays null when the Act chain below matches nothing. The null check after the chain
            // turns that case into the exception.
            TTFncSet newFncSet = null;
            if(views == Views.FloorPlan)
            {
                // The reader's Lvl is copied as is, so any byte from 0 to 255 passes through here
                // without a check.
                var devFncSet = new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.SET,
                    Lvl = readerFncSet.Lvl,
                    OppositLvl = new byte[] { 0x00 }
                };
                // Centrale rule: a reader Centrale of 0 becomes 0x01. Any other reader value is
                // not copied, so the result keeps the value the constructor gave it.
                if (readerFncSet.Centrale == 0)
                    devFncSet.Centrale = 0x01;
                return devFncSet;
            }
            else if (views == Views.SceneManagement)
            {
                // Same as the floor plan branch except that no OppositLvl is set.
                var devFncSet = new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.SET,
                    Lvl = readerFncSet.Lvl
                };
                if (readerFncSet.Centrale == 0)
                    devFncSet.Centrale = 0x01;
                return devFncSet;
            }

            // A source with Fnc 58 returns here with the reader's level copied. It skips both the
            // Act chain and the Centrale adjustment at the end, so reader Centrale 0 is not
            // changed to 0x01 on this path.
            if (sourceDevice.Fnc == 58)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.SET,
                    Lvl = readerFncSet.Lvl
                };
            }
            else if (readerFncSet.Act == 3)
            {
                // Act 3 becomes TOGGLE at level 254, and the reader's level is discarded.
                newFncSet = new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.TOGGLE,
                    Lvl = 254
                };
            }
            else if (readerFncSet.Act == 15)
            {
                // Act 15 gives LVL_75_FADE at level 254, not the 103 used with that action in the
                // other converters.
                newFncSet = new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.LVL_75_FADE,
                    Lvl = 254
                };
            }
            else if (readerFncSet.Act == 13)
            {
                // Act 13 keeps the reader's level, like the floor plan branch but without an
                // opposite level.
                newFncSet = new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.SET,
                    Lvl = readerFncSet.Lvl
                };
            }
            else if (readerFncSet.Act == 12)
            {
                // Acts 12, 10 and 11 all ignore the reader's level and set fixed levels of 110,
                // 112 and 113 respectively, each with Opt 0x01.
                newFncSet = new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.FLAG_TOGGLE,
                    Lvl = 110,
                    Opt = 0x01
                };
            }
            else if (readerFncSet.Act == 10)
            {
                newFncSet = new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.FLAG_CHECK,
                    Lvl = 112,
                    Opt = 0x01
                };
            }
            else if (readerFncSet.Act == 11)
            {
                newFncSet = new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.FLAG_CHECK,
                    Lvl = 113,
                    Opt = 0x01
                };
            }

            // Reached for any Act outside 3, 15, 13, 12, 10 and 11. For example, Act 0 in the home
            // page view throws here.
            if (null == newFncSet)
            {
                throw new exceptions.UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                            "Unable to convert relationship to ventilation with view " + views.ToString() + " for action " +
                            readerFncSet.Act.ToString());
            }

            // Applies the same Centrale rule as the two view branches above to whichever Act
            // branch matched.
            if (readerFncSet.Centrale == 0)
                newFncSet.Centrale = 0x01;

            return newFncSet;
        }

        /// <summary>
        /// Handles only the graphical editor. The reader's level is kept, and its Condition byte is
        /// cast to ConditionalOperator, so the old numeric condition codes must line up with the
        /// enum's values. A C# enum cast accepts any number, even one with no named member.
        /// </summary>
        static TTFncSet ConvertCondition(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
        {
            if (views == Views.GraphicalEditor)
            {
                // The initializer's Condition of 0x00 is converted to ConditionPropertie through
                // the implicit zero constant, which gives that enum's zero value.
                var devFncSet = new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Centrale = 0x01,
                    Condition = 0x00,
                    Lvl = readerFncSet.Lvl
                };
                // Overwrites the 0x01 set in the initializer, so the returned Centrale is 254.
                devFncSet.Centrale = 254;
                devFncSet.ConditionOperator = (be.cyladex.nbtbase.constants.ConditionalOperator)readerFncSet.Condition;
                return devFncSet;
            }
            else
                throw new exceptions.UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                    "Unable to convert relationship to condition with view " + views.ToString() + " for action " +
                    readerFncSet.Act.ToString());
        }

        /// <summary>
        /// Handles only the graphical editor. The reader's Lvl is treated as an index into the
        /// float conditions that the action provider offers for the referenced calculation device.
        /// The first element of the chosen tuple is stored as a temperature. The reader's Condition
        /// byte becomes the operator, as in ConvertCondition.
        /// </summary>
        static TTFncSet ConvertCalculation(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
        {
            if (views == Views.GraphicalEditor)
            {
                var devFncSet = new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Centrale = 0x01,
                    Condition = ConditionPropertie.Float,
                    ConditionOperator = (ConditionalOperator)readerFncSet.Condition
                };

                // Builds the calculation's address from the reader's Centrale, mFnc and Load, then
                // forces the central unit to 0x01, so the lookup always targets unit 1 whatever
                // Centrale the reader holds.
                var devCalculationAddress = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, readerFncSet.Load);
                devCalculationAddress.CentralUnit = 0x01;
                var devCalculation = doip.GetDevice<TTCalculation>(devCalculationAddress, true);
                var index = 0;
                // Lvl must be a valid index into the value list. Otherwise value stays a boxed int
                // 0, which is not an ITuple, and the cast below throws InvalidCastException.
                object value = 0;
                // First throws InvalidOperationException if the provider returns no entry whose
                // Item1 is ConditionPropertie.Float. Only the first Float entry is used even if
                // several exist.
                var possibleValues = DoipActionProvider.Instance.GetPossibleConditions(devCalculation)
                    .Where(x => x.Item1 == ConditionPropertie.Float).First().Item2.GetValues();
                // Linear scan that counts positions from 0. For example, Lvl 2 selects the third
                // value. The loop keeps running after a match, but each index occurs once, so at
                // most one value is taken.
                foreach (object condition in possibleValues)
                {
                    if (readerFncSet.Lvl == index)
                        value = condition;
                    index++;
                }
                // Reads element 0 of the tuple and unboxes it to float. That element must be a
                // boxed float exactly; a boxed double or int would make the unboxing cast throw.
                devFncSet.SetTemperature((float)((ITuple)value)[0]);
                return devFncSet;
            }
            else
                throw new exceptions.UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                    "Unable to convert relationship to condition with view " + views.ToString() + " for action " +
                    readerFncSet.Act.ToString());
        }

        /// <summary>
        /// The graphical editor gives a boolean condition that copies the level and casts Condition
        /// to the operator. The floor plan gives SET 255 or SET 0 with an opposite level of 0. In
        /// other views the result depends on the source device's Fnc. Centrale is never set, so
        /// every result keeps the constructor's value.
        /// </summary>
        static TTFncSet ConvertRelay(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
        {
            if (views == Views.GraphicalEditor)
            {
                // The level is copied without a check, so any byte passes through, unlike the
                // 255/0 split used by the other converters in this view.
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Condition = ConditionPropertie.Boolean,
                    Lvl = readerFncSet.Lvl,
                    ConditionOperator = (be.cyladex.nbtbase.constants.ConditionalOperator)readerFncSet.Condition
                };
            }
            else if (views == Views.FloorPlan)
            {
                if (readerFncSet.Lvl == 255)
                {
                    var devFncSet = new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Act = Actions.SET,
                        Lvl = 255,
                        OppositLvl = new byte[] { 0x00 }
                    };

                    return devFncSet;
                }
                else if (readerFncSet.Act == 0)
                {
                    var devFncSet = new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Act = Actions.SET,
                        Lvl = 0,
                        OppositLvl = new byte[] { 0x00 }
                    };

                    return devFncSet;
                }
                else
                    throw new exceptions.UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                        "Unable to convert relationship to relay with view " + views.ToString() + " for action " +
                        readerFncSet.Act.ToString());
            }
            else
            {
                // Sources with Fnc 52, 28 or 58 are decided by the reader's Act alone: 255 gives
                // SET 255, 0 gives SET 0, and 3 gives the fade at 103. Other sources test Lvl
                // first. For example, a record with Act 3 and Lvl 255 becomes the fade for a Fnc
                // 28 source but SET 255 for any other source.
                if (sourceDevice.Fnc == 52 ||
                    sourceDevice.Fnc == 28 ||
                    sourceDevice.Fnc == 58)
                {
                    if (readerFncSet.Act == 255)
                    {
                        return new TTFncSet(readerFncSet.GetTTAdres())
                        {
                            Act = Actions.SET,
                            Lvl = 255
                        };
                    }
                    else if (readerFncSet.Act == 0)
                    {
                        return new TTFncSet(readerFncSet.GetTTAdres())
                        {
                            Act = Actions.SET,
                            Lvl = 0
                        };
                    }
                    else if (readerFncSet.Act == 3)
                    {
                        return new TTFncSet(readerFncSet.GetTTAdres())
                        {
                            Act = Actions.LVL_75_FADE,
                            Lvl = 103
                        };
                    }
                    else
                        throw new exceptions.UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                            "Unable to convert relationship to relay with view " + views.ToString() + " for action " +
                            readerFncSet.Act.ToString());
                }
                else
                {
                    // For the remaining sources the order is Lvl 255, then Lvl 0, then Act 3,
                    // matching the last branch of ConvertProcessFunction but without Centrale.
                    if (readerFncSet.Lvl == 255)
                    {
                        return new TTFncSet(readerFncSet.GetTTAdres())
                        {
                            Act = Actions.SET,
                            Lvl = 255
                        };
                    }
                    else if (readerFncSet.Lvl == 0)
                    {
                        return new TTFncSet(readerFncSet.GetTTAdres())
                        {
                            Act = Actions.SET,
                            Lvl = 0
                        };
                    }
                    else if (readerFncSet.Act == 3)
                    {
                        return new TTFncSet(readerFncSet.GetTTAdres())
                        {
                            Act = Actions.LVL_75_FADE,
                            Lvl = 103
                        };
                    }
                    else
                        throw new exceptions.UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                            "Unable to convert relationship to relay with view " + views.ToString() + " for action " +
                            readerFncSet.Act.ToString());
                }
            }
        }

        /// <summary>
        /// The floor plan accepts reader levels 3 and 0. Other views accept 255, 3 and 0. Centrale
        /// is 0x01 in every result, and all other levels throw.
        /// </summary>
        static TTFncSet ConvertStep(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
        {
            if (views == Views.FloorPlan)
            {
                // Level 3 becomes FLAG_DELAY at level 255 with opposite level 0 and Opt 0x01. A
                // reader level of 255 is not accepted in this view and falls through to the
                // exception.
                if (readerFncSet.Lvl == 3)
                {
                    var fncSet = new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Centrale = 0x01,
                        Act = Actions.FLAG_DELAY,
                        Lvl = 255,
                        OppositLvl = new byte[] { 0x00 },
                        Opt = 0x01
                    };
                    return fncSet;
                }
                else if (readerFncSet.Lvl == 0)
                {
                    // Level 0 becomes a plain SET 0; only this branch and the delay above carry an
                    // opposite level.
                    var fncSet = new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Centrale = 0x01,
                        Act = Actions.SET,
                        Lvl = 0,
                        OppositLvl = new byte[] { 0x00 }
                    };
                    return fncSet;
                }
                else
                    throw new exceptions.UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                        "Unable to convert relationship to relay with view " + views.ToString() + " for action " +
                        readerFncSet.Act.ToString());
            }
            else
            {
                // Outside the floor plan, 255 and 3 are treated alike. Both become FLAG_DELAY at
                // level 110 with Opt 0x01 and no opposite level.
                if ((readerFncSet.Lvl == 255) || (readerFncSet.Lvl == 3))
                {
                    return new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Centrale = 0x01,
                        Act = Actions.FLAG_DELAY,
                        Lvl = 110,
                        Opt = 0x01
                    };
                }
                else if (readerFncSet.Lvl == 0)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Centrale = 0x01,
                        Act = Actions.SET,
                        Lvl = 0
                    };
                }
                else
                    throw new exceptions.UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                        "Unable to convert relationship to step with view " + views.ToString() + " for action " +
                        readerFncSet.Act.ToString());
            }
        }

        /// <summary>
        /// Follows the same view branches and values as ConvertProcessFunction. The difference is
        /// in the last branch, which has no Act 3 fallback, so only reader levels 255 and 0 convert
        /// in the views not named here.
        /// </summary>
        static TTFncSet ConvertFan(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
        {
            if (views == Views.GraphicalEditor)
            {
                // The graphical editor keeps only 255; every other level becomes the Lvl 0
                // condition below, without an exception.
                if (readerFncSet.Lvl == 255)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Centrale = 0x01,
                        Condition = ConditionPropertie.Boolean,
                        Lvl = 255
                    };
                }
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Centrale = 0x01,
                    Condition = ConditionPropertie.Boolean,
                    Lvl = 0
                };
            }
            else if (views == Views.FloorPlan)
            {
                // The floor plan accepts only 255 and 0, each as a SET with an opposite level of
                // 0.
                if (readerFncSet.Lvl == 255)
                {
                    var devFncSet = new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Centrale = 0x01,
                        Act = Actions.SET,
                        Lvl = 255,
                        OppositLvl = new byte[] { 0x00 }
                    };
                    return devFncSet;
                }
                else if (readerFncSet.Lvl == 0)
                {
                    var devFncSet = new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Centrale = 0x01,
                        Act = Actions.SET,
                        Lvl = 0,
                        OppositLvl = new byte[] { 0x00 }
                    };

                    return devFncSet;
                }
                else
                    throw new exceptions.UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                        "Unable to convert relationship to relay with view " + views.ToString() + " for action " +
                        readerFncSet.Act.ToString());
            }
            else if (views == Views.HomePage)
            {
                // The home page result ignores the reader completely and always gives the fade at
                // level 103.
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Centrale = 0x01,
                    Act = Actions.LVL_75_FADE,
                    Lvl = 103
                };
            }
            else
            {
                // No Act 3 case exists here, so a record with Act 3 and an intermediate level
                // throws, whereas ConvertProcessFunction would convert it to the fade.
                if (readerFncSet.Lvl == 255)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Centrale = 0x01,
                        Act = Actions.SET,
                        Lvl = 255
                    };
                }
                else if (readerFncSet.Lvl == 0)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Centrale = 0x01,
                        Act = Actions.SET,
                        Lvl = 0
                    };
                }
                else
                    throw new exceptions.UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                        "Unable to convert relationship to relay with view " + views.ToString() + " for action " +
                        readerFncSet.Act.ToString());
            }
        }

        /// <summary>
        /// The graphical editor and floor plan branches match ConvertRelay's, but with Centrale
        /// forced to 0x01. In other views, a Fnc 52 source is decided by Act, and a Fnc 58 source
        /// always gives the fade. Any other source tests Lvl 255, then Lvl 0, then Act 3.
        /// </summary>
        static TTFncSet ConvertTimedFunction(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
        {
            if (views == Views.GraphicalEditor)
            {
                // Only 255 is kept; any other level becomes the Lvl 0 boolean condition, with no
                // exception in this view.
                if (readerFncSet.Lvl == 255)
                {
                    return new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Centrale = 0x01,
                        Condition = ConditionPropertie.Boolean,
                        Lvl = 255
                    };
                }
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Centrale = 0x01,
                    Condition = ConditionPropertie.Boolean,
                    Lvl = 0
                };
            }
            else if (views == Views.FloorPlan)
            {
                // Floor plan: Lvl 255 gives SET 255; otherwise, Act 0 gives SET 0, and both
                // results carry an opposite level of 0.
                if (readerFncSet.Lvl == 255)
                {
                    var devFncSet = new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Centrale = 0x01,
                        Act = Actions.SET,
                        Lvl = 255,
                        OppositLvl = new byte[] { 0x00 }
                    };
                    return devFncSet;
                }
                else if (readerFncSet.Act == 0)
                {
                    var devFncSet = new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Centrale = 0x01,
                        Act = Actions.SET,
                        Lvl = 0,
                        OppositLvl = new byte[] { 0x00 }
                    };

                    return devFncSet;
                }
                else
                    throw new exceptions.UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                        "Unable to convert relationship to timed function with view " + views.ToString() +
                        " for action " + readerFncSet.Act.ToString());
            }
            else
            {
                // For a Fnc 52 source the reader's Act alone decides: 255, 0 and 3 give SET 255,
                // SET 0 and the fade at 103, and any other Act throws.
                if (sourceDevice.Fnc == 52)
                {
                    if (readerFncSet.Act == 255)
                    {
                        return new TTFncSet(readerFncSet.GetTTAdres())
                        {
                            Centrale = 0x01,
                            Act = Actions.SET,
                            Lvl = 255
                        };
                    }
                    else if (readerFncSet.Act == 0)
                    {
                        return new TTFncSet(readerFncSet.GetTTAdres())
                        {
                            Centrale = 0x01,
                            Act = Actions.SET,
                            Lvl = 0
                        };
                    }
                    else if (readerFncSet.Act == 3)
                    {
                        return new TTFncSet(readerFncSet.GetTTAdres())
                        {
                            Centrale = 0x01,
                            Act = Actions.LVL_75_FADE,
                            Lvl = 103
                        };
                    }
                    else
                        throw new exceptions.UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                            "Unable to convert relationship to timed function with view " + views.ToString() +
                            " for action " + readerFncSet.Act.ToString());
                }
                else if (sourceDevice.Fnc == 58)
                {
                    // A Fnc 58 source always converts to the fade at level 103, whatever Lvl and
                    // Act the reader holds, so this branch never throws.
                    return new TTFncSet(readerFncSet.GetTTAdres())
                    {
                        Centrale = 0x01,
                        Act = Actions.LVL_75_FADE,
                        Lvl = 103
                    };
                }
                else
                {
                    // For all other sources the order is Lvl 255, then Lvl 0, then Act 3. For
                    // example, Lvl 40 with Act 3 gives the fade, while Lvl 40 with Act 5 throws.
                    if (readerFncSet.Lvl == 255)
                    {
                        return new TTFncSet(readerFncSet.GetTTAdres())
                        {
                            Centrale = 0x01,
                            Act = Actions.SET,
                            Lvl = 255
                        };
                    }
                    else if (readerFncSet.Lvl == 0)
                    {
                        return new TTFncSet(readerFncSet.GetTTAdres())
                        {
                            Centrale = 0x01,
                            Act = Actions.SET,
                            Lvl = 0
                        };
                    }
                    else if (readerFncSet.Act == 3)
                    {
                        return new TTFncSet(readerFncSet.GetTTAdres())
                        {
                            Centrale = 0x01,
                            Act = Actions.LVL_75_FADE,
                            Lvl = 103
                        };
                    }
                    else
                        throw new exceptions.UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                            "Unable to convert relationship to timed function with view " + views.ToString() +
                            " for action " + readerFncSet.Act.ToString());
                }
            }
        }
    }

}
