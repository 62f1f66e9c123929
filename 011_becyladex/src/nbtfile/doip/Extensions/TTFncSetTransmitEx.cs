/*
 * Builds the frames that follow a function set. GetOpposite derives the counter-action from the
 * set's OppositLvl bytes, its action and mFnc. GetOutputBinding derives the status frame addressed
 * back to the command's source, chosen by mFnc, action, level and sometimes the type of the parent
 * object. Both take a delegate that resolves a set to the device it targets: GetOpposite calls it
 * in one case, and GetOutputBinding calls it for an mFnc 4 set under a motion detector and to find
 * a TTVentilationEngine. Several GetOpposite branches set OppositLvl to null on the caller's set,
 * so a second call on the same set can return something else. Each set GetOpposite returns is
 * marked NbtType "o", while many unhandled combinations in GetOutputBinding throw
 * NotImplementedException.
 */
using System;
using System.Drawing;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.extensions;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class TTFncSetTransmitEx
    {
        /// <summary>
        /// True only for a TTLocalMood, TTTimedFnc or TTGeneralMood parent. The mFnc 2/13, 220/42
        /// and 217/41 branches of GetOutputBinding then echo the commanded action and level instead
        /// of collapsing them to On 255; for example, TurnOn 40 stays TurnOn 40.
        /// </summary>
        private static bool isExactRequired(object parent)
        {
            return parent is TTLocalMood || parent is TTTimedFnc || parent is TTGeneralMood;
        }
        /// <summary>
        /// Checks if the enclosed function for the opposite action is present.
        /// </summary>
        /// <param name="functionSet">The function set.</param>
        /// <param name="getTragetFunction">The get tragetFunction.</param>
        public static bool IsFunctionPresent(this TTFncSet functionSet, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            // Calls the delegate once. Any non-null device counts as present, whatever its type,
            // so this does not check that the target has the expected kind.
            if(getTragetFunction(functionSet) == null)
            {
                return false;
            }
            return true;
        }

		/// <summary>Gets the opposite function for the function set</summary>
		/// <param name="functionSet">The function set for which the opposite function is needed.</param>
		/// <param name="getTragetFunction">The function for the target object</param>
		/// <returns>The opposite functions as functionset</returns>
		public static TTFncSet GetOpposite(this TTFncSet functionSet, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            // Checked first because every later branch reads OppositLvl.Length. A null OppositLvl,
            // or one of these three actions, yields a new set built from 0, 0 and the source's
            // Centrale, and the caller's OppositLvl is left as it was.
            if(functionSet.OppositLvl == null || functionSet.Act == Actions.GetButtonBackLight || functionSet.Act == Actions.GetEventLedState || functionSet.Act == Actions.GetEvent)
            {
                return new TTFncSet(0, 0, functionSet.Centrale) { NbtType = "o" };
            }
            else if (functionSet.OppositLvl.Length == 1 && functionSet.OppositLvl[0] == 254)
            {
                // OppositLvl of exactly the single byte 254 yields a clone of TTFncSet.Empty
                // marked "o". The caller's OppositLvl is not cleared here.
                TTFncSet emp = TTFncSet.Empty.Clone();
                emp.NbtType = "o";
                return emp;
            }
            else if (functionSet.Act == Actions.Response)
            {
                // Response is tested before any length check. A Response set with any non-null
                // OppositLvl other than {254} therefore becomes a DoUpDown clone at its own level.
                // For mFnc 25, GetOutputBinding maps Response to On and DoUpDown to Off.
                var d = functionSet.Clone();
                d.Act = Actions.DoUpDown;
                d.Lvl = functionSet.Lvl;
                d.NbtType = "o";
                return d;
            }
            else if (functionSet.OppositLvl.Length == 4 && functionSet.GetOppositAdres().Equals(TTAdresses.None))
            {
                // A four-byte OppositLvl whose address is TTAdresses.None produces a frame only
                // for Executed and Changed, and gives an Empty clone for other actions. A
                // four-byte OppositLvl with a real address instead reaches the final else and is
                // carried as Data.
                if(functionSet.Act == Actions.Executed || functionSet.Act == Actions.Changed)
                {
                    // The clone is re-addressed to the set's target address (central unit, mFnc
                    // and number into Centrale, mFnc and Load), and its Data is replaced with an
                    // empty array.
                    TTFncSet data = functionSet.Clone();
                    data.Data = new byte[0];
                    data.NbtType = "o";
                    TTAdres a = functionSet.GetTargetAdres();
                    data.Centrale = a.CentralUnit;
                    data.mFnc = a.mFnc;
                    data.Load = a.mNr;
                    return data;
                }
                else
                {
                    TTFncSet emp = TTFncSet.Empty.Clone();
                    emp.NbtType = "o";
                    return emp;
                }
            }
            else if(functionSet.mFnc == 8 && functionSet.OppositLvl.Length == 1 && functionSet.OppositLvl[0] == 252)
            {
                // Only mFnc 8 with the single byte 252 asks the delegate for the target. A
                // TTLocalMood whose Toggle is set yields a level-0 clone. A null target, or any
                // other type, yields an Empty clone.
                TTLocalMood localMood = getTragetFunction(functionSet) as TTLocalMood;
                // Cleared before either clone is taken, so the clone comes from a set whose
                // OppositLvl is already null. A second call on this set then takes the first
                // branch.
                functionSet.OppositLvl = null;
                if(localMood != null && localMood.Toggle)
                {
                    TTFncSet localDat = functionSet.Clone();
                    localDat.NbtType = "o";
                    localDat.Lvl = 0;
                    return localDat;
                }
                else
                {
                    TTFncSet localEmp = TTFncSet.Empty.Clone();
                    localEmp.NbtType = "o";
                    return localEmp;
                }
            }
            else
            {                
                // Every remaining case starts from this clone marked "o". Each case then decides
                // how OppositLvl is carried over.
                TTFncSet res = functionSet.Clone();
                res.NbtType = "o";
                // A single byte, other than 254 and other than 252 with mFnc 8, becomes the new
                // level. For example, a TurnOn at 255 with OppositLvl {0} returns TurnOn at level
                // 0.
                if(res.OppositLvl.Length == 1)
                {
                    if(res.mFnc == 80 && res.Act == Actions.TurnOn)
                    {
                        // For mFnc 80 TurnOn, the byte array is also placed in Data. This happens
                        // before OppositLvl is nulled, so Data still refers to the one-byte array.
                        res.Data = res.OppositLvl;
                    }
                    if(res.mFnc == 31 && res.Act == Actions.GetVolume)
                    {
                        // mFnc 31 GetVolume is answered as TurnOn at the opposite level, not as
                        // another GetVolume.
                        res.Act = Actions.TurnOn;
                    }
                    res.Lvl = functionSet.OppositLvl[0];
                    // Both the result and the caller's set lose OppositLvl, so a repeated call on
                    // the same set takes the first branch.
                    res.OppositLvl = null;
                    functionSet.OppositLvl = null;
                    return res;
                }
                else if(functionSet.mFnc == 20 && functionSet.Act == Actions.GetCountDark)
                {
                    // For mFnc 20 GetCountDark, a multi-byte OppositLvl gives the same
                    // zero-address set as the first branch. The caller's OppositLvl is not cleared
                    // here.
                    return new TTFncSet(0, 0, functionSet.Centrale) { NbtType = "o" };
                }
                else if (functionSet.mFnc == 25 && functionSet.Act == Actions.GetCountDark)
                {
                    // Same outcome as the mFnc 20 case, for mFnc 25 GetCountDark.
                    return new TTFncSet(0, 0, functionSet.Centrale) { NbtType = "o" };
                }
                else if(functionSet.Act == Actions.GetHvac)
                {
                    // GetHvac is re-addressed to the opposite address decoded from OppositLvl,
                    // keeping the action and level, and both Data and OppositLvl are cleared.
                    TTAdres hvacOpp = functionSet.GetOppositAdres();
                    res.mFnc = hvacOpp.mFnc;
                    res.Load = hvacOpp.mNr;
                    res.Centrale = hvacOpp.CentralUnit;
                    res.OppositLvl = null;
                    res.Data = null;
                    functionSet.OppositLvl = null;
                    return res;
                }
                else
                {

                    // Any other multi-byte OppositLvl is carried whole as Data, keeping the
                    // original action and level. Data refers to the array the caller's OppositLvl
                    // held before it is nulled on the next lines.
                    res.Data = functionSet.OppositLvl;
                    res.OppositLvl = null;
                    functionSet.OppositLvl = null;
                    return res;
                }
            }            
        }
        /// <summary>
        /// Gets the output frames required to get the enclosed function in the correct state.
        /// </summary>
        /// <param name="fncSet">The function set.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="getTragetFunction">The get tragetFunction.</param>
        public static TTFncSet GetOutputBinding(this TTFncSet fncSet, object parent, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            // Relay-like function types share one rule. TurnOn 255, ON or Toggle shows as On, TurnOn 0
            // shows as Off, and any other action or level throws. The status is always addressed
            // to the command's source.
            if (fncSet.mFnc == 1 || fncSet.mFnc == 3 || fncSet.mFnc == 15 || 
                fncSet.mFnc == 73 ||fncSet.mFnc == 7 || fncSet.mFnc == 9 ||
                fncSet.mFnc == 5 || fncSet.mFnc == 59)
            {
                    // && binds tighter than ||, so the test reads (TurnOn and level 255) or Toggle
                    // or ON. The same grouping applies to every similar test below.
                    if (fncSet.Act == Actions.TurnOn && fncSet.Lvl == 255 || fncSet.Act == Actions.Toggle || fncSet.Act == Actions.ON)
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0);
                    }
                    else if (fncSet.Act == Actions.TurnOn && fncSet.Lvl == 0)
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.Off, 255, 0);
                    }
                    else
                    {
                        throw new NotImplementedException("Output binding for action " + fncSet.Act.ToString() + " of relay is not implemented");
                    }
                
            }
            else if (fncSet.mFnc == 4)
            {
                // For mFnc 4 under a motion detector, the if-else target decides first. An off
                // action in mConfalse gives On at 55, and it is checked before mContrue, which
                // gives On at 155. The command's own action counts only when neither branch is an
                // off action.
                if (parent is TTMotionDetector)
                {
                    // A direct cast, so a target of another type throws InvalidCastException.
                    TTIfElseFnc xor = (TTIfElseFnc)getTragetFunction(fncSet);
                    if(xor.mConfalse.IsOffAction())
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 55, 0);
                    }
                    else if(xor.mContrue.IsOffAction())
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 155, 0);
                    }
                    else if (fncSet.Act == Actions.TurnOn && fncSet.Lvl == 255 || fncSet.Act == Actions.Toggle)
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0);
                    }
                    else if (fncSet.Act == Actions.TurnOn && fncSet.Lvl == 0)
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.Off, 255, 0);
                    }
                    else
                    {
                        throw new NotImplementedException("Output binding for action " + fncSet.Act.ToString() + " of relay is not implemented");
                    }
                }
                else
                {
                    // Outside a motion detector, mFnc 4 follows the relay rule, except that ON is
                    // not accepted and throws.
                    if (fncSet.Act == Actions.TurnOn && fncSet.Lvl == 255 || fncSet.Act == Actions.Toggle)
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0);
                    }
                    else if (fncSet.Act == Actions.TurnOn && fncSet.Lvl == 0)
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.Off, 255, 0);
                    }
                    else
                    {
                        throw new NotImplementedException("Output binding for action " + fncSet.Act.ToString() + " of relay is not implemented");
                    }
                }
            }
            else if (fncSet.mFnc == 8)
            {
                // Under a motion detector, timed function or if-else parent, the on case reports
                // GetAlert instead of On. The off case is the same as for other parents.
                if (parent is TTMotionDetector || parent is TTTimedFnc || parent is TTIfElseFnc)
                {
                    if (fncSet.Act == Actions.TurnOn && fncSet.Lvl == 255 || fncSet.Act == Actions.Toggle)
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.GetAlert, 255, 0);
                    }
                    else if (fncSet.Act == Actions.TurnOn && fncSet.Lvl == 0)
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.Off, 255, 0);
                    }
                    else
                    {
                        throw new NotImplementedException("Output binding for action " + fncSet.Act.ToString() + " of relay is not implemented");
                    }
                }
                else
                {
                    if (fncSet.Act == Actions.TurnOn && fncSet.Lvl == 255 || fncSet.Act == Actions.Toggle)
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0);
                    }
                    else if (fncSet.Act == Actions.TurnOn && fncSet.Lvl == 0)
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.Off, 255, 0);
                    }
                    else
                    {
                        throw new NotImplementedException("Output binding for action " + fncSet.Act.ToString() + " of relay is not implemented");
                    }
                }
            }
            else if (fncSet.mFnc == 18)
            {
                // TurnOn echoes its level unchanged to the source.
                if (fncSet.Act == Actions.TurnOn)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.TurnOn, fncSet.Lvl, 0);
                }
                else if (fncSet.Act == Actions.Toggle)
                {
                    // Toggle maps the level through a fixed table: 1→5, 2→4, 3→1, 4→2, 5→3. Any
                    // other level leaves the chain without returning and reaches the final throw
                    // naming function 18.
                    if (fncSet.Lvl == 1)
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.TurnOn, 5, 0);
                    }
                    else if (fncSet.Lvl == 2)
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.TurnOn, 4, 0);
                    }
                    else if (fncSet.Lvl == 3)
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.TurnOn, 1, 0);
                    }
                    else if (fncSet.Lvl == 4)
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.TurnOn, 2, 0);
                    }
                    else if (fncSet.Lvl == 5)
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.TurnOn, 3, 0);
                    }
                }
                else if (fncSet.Act == Actions.Response || fncSet.Act == Actions.GetButtonBackLight)
                {
                    // When the parent is not a motion detector, the target must be found. The
                    // reply then goes to one of the ventilation engine's motion detectors rather
                    // than to the source.
                    if (!(parent is TTMotionDetector))
                    {
                        TTDevice tf = getTragetFunction(fncSet);                        
                        if(tf == null)
                        {
                            throw new NotImplementedException("No ventilaton enginen found");
                        }
                        TTVentilationEngine tfl = tf as TTVentilationEngine;
                        if (fncSet.Lvl == 1)
                        {
                            // Level n selects MotionDetectors[n - 1], for levels 1 to 3, and the
                            // frame carries 1 as its last argument. Levels outside 1 to 3 reach
                            // the final throw.
                            return new TTFncSet(tfl.MotionDetectors[0].Address, Actions.On, 255, 1);
                        }
                        else if (fncSet.Lvl == 2)
                        {
                            return new TTFncSet(tfl.MotionDetectors[1].Address, Actions.On, 255, 1);
                        }
                        else if (fncSet.Lvl == 3)
                        {
                            return new TTFncSet(tfl.MotionDetectors[2].Address, Actions.On, 255, 1);
                        }
                    }
                    else
                    {
                        // Under a motion detector, a source that is itself mFnc 18 gets an Empty
                        // clone. Any other source gets On at the command's level.
                        if(fncSet.GetSourceAdres().mFnc == 18)
                        {
                            return TTFncSet.Empty.Clone();
                        }
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, fncSet.Lvl, 0);
                    }
                }
            }
            else if (fncSet.mFnc == 33)
            {
                // TurnOn at any level except 252 echoes both level and Opt. Level 252 reports On
                // 255. Other actions reach the final throw.
                if (fncSet.Act == Actions.TurnOn && fncSet.Lvl != 252)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.TurnOn, fncSet.Lvl, fncSet.Opt);
                }
                else if (fncSet.Act == Actions.TurnOn && fncSet.Lvl == 252)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0);
                }
            }
            else if (fncSet.mFnc == 31)
            {
                if (fncSet.Act == Actions.TurnOn && fncSet.Lvl == 255 || fncSet.Act == Actions.Toggle)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0);
                }
                else if (fncSet.Act == Actions.TurnOn && fncSet.Lvl == 0)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.Off, 255, 0);
                }
                else if(fncSet.Act == Actions.TurnOff)
                {
                    // Returns the shared Empty instance itself, not a clone.
                    return TTFncSet.Empty;
                }
                else if (fncSet.Act == Actions.UseDfltContent)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.UseDfltContent, fncSet.Lvl, 0);
                }
                else if (fncSet.Act == Actions.Last_Source)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.Last_Source, fncSet.Lvl, 0);
                }
                else if (fncSet.Act == Actions.GetVolume)
                {
                    // ToArray gives the reply its own copy of Data. This throws if Data is null.
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.GetVolume, 0, 0) { Data = fncSet.Data.ToArray() };
                }
                else if (fncSet.Act == Actions.UPNP || fncSet.Act == Actions.UPnP_2)
                {
                    // UPNP and UPnP_2 are both answered as GetVolume with the command's data
                    // copied.
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.GetVolume, 0, 0) { Data = fncSet.Data.ToArray() };
                }
                else if (fncSet.Act == Actions.DoSpecial)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.DoSpecial, fncSet.Lvl, 0);
                }
                else if (fncSet.Act == Actions.ClearSource || fncSet.Act == Actions.GetEvent || fncSet.Act == Actions.Speaker || fncSet.Act == Actions.PrevSource)
                {
                    return TTFncSet.Empty;
                }
                else if (fncSet.Act == Actions.Changed || fncSet.Act == Actions.Executed)
                {
                    // Executed is also answered as Changed, with level and a copy of Data.
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.Changed, fncSet.Lvl, 0) { Data = fncSet.Data.ToArray() };
                }
                // Every mFnc 31 action not listed above throws, with the message naming the audio
                // zone.
                throw new NotImplementedException("Output binding for action " + fncSet.Act.ToString() + " of audio zone is not implemented");                
            }
            else if (fncSet.mFnc == 80)
            {
                if (fncSet.Act == Actions.TurnOn)
                {
                    // TurnOn echoes the level, and the power value read with GetPower is written
                    // into the reply with SetPowerValue. Other actions reach the final throw.
                    TTFncSet ret = new TTFncSet(fncSet.GetSourceAdres(), Actions.TurnOn, fncSet.Lvl, 0);
                    ret.SetPowerValue(fncSet.GetPower());
                    return ret;
                }
            }
            else if (fncSet.mFnc == 81)
            {
                if (fncSet.Act == Actions.TurnOn)
                {
                    // Same handling as mFnc 80: the level is echoed and the power value is copied.
                    TTFncSet ret = new TTFncSet(fncSet.GetSourceAdres(), Actions.TurnOn, fncSet.Lvl, 0);
                    ret.SetPowerValue(fncSet.GetPower());
                    return ret;
                }
            }
            else if (fncSet.mFnc == 82)
            {
                if (fncSet.Act == Actions.TurnOn)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.TurnOn, fncSet.Lvl, 0);
                }
                else if (fncSet.Act == Actions.UsePowerFunction)
                {
                    // UsePowerFunction copies the power value like mFnc 80. TurnOn and DoSpecial
                    // only echo the level. Other actions reach the final throw.
                    TTFncSet res = new TTFncSet(fncSet.GetSourceAdres(), Actions.UsePowerFunction, fncSet.Lvl, 0);
                    res.SetPowerValue(fncSet.GetPower());
                    return res;
                }
                else if (fncSet.Act == Actions.DoSpecial)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.DoSpecial, fncSet.Lvl, 0);
                }
            }
            else if (fncSet.mFnc == 118)
            {
                // Only TurnOn 0 (Off) and GetEvent (On) are handled. TurnOn at any other level
                // throws.
                if (fncSet.Act == Actions.TurnOn && fncSet.Lvl == 0)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.Off, 255, 0);
                }
                else if (fncSet.Act == Actions.GetEvent)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0);
                }
                throw new NotImplementedException("Output binding for action " + fncSet.Act.ToString() + " of step is not implemented");
            }
            else if (fncSet.mFnc == 53)
            {
                if (fncSet.Act == Actions.TurnOn && fncSet.Lvl == 255 || fncSet.Act == Actions.Toggle)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0);
                }
                else if (fncSet.Act == Actions.TurnOn && fncSet.Lvl == 0)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.Off, 255, 0);
                }
                else if (fncSet.Act == Actions.GetButtonBackLight)
                {
                    // GetButtonBackLight and GetTime produce no status and return Empty clones.
                    // Any other action throws.
                    return TTFncSet.Empty.Clone();
                }
                else if (fncSet.Act == Actions.GetTime)
                {
                    return TTFncSet.Empty.Clone();
                }
                throw new NotImplementedException("Output binding for action " + fncSet.Act.ToString() + " of service is not implemented");
            }
            else if (fncSet.mFnc == 14)
            {
                // Besides the relay rule, GetOstatus, GetHvac and GetStandalone are also reported
                // as On.
                if (fncSet.Act == Actions.TurnOn && fncSet.Lvl == 255 || fncSet.Act == Actions.Toggle || fncSet.Act == Actions.GetOstatus || fncSet.Act == Actions.GetHvac || fncSet.Act == Actions.GetStandalone)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0);
                }
                else if (fncSet.Act == Actions.TurnOn && fncSet.Lvl == 0)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.Off, 255, 0);
                }
                throw new NotImplementedException("Output binding for action " + fncSet.Act.ToString() + " of relay is not implemented");
            }
            else if (fncSet.mFnc == 62 || fncSet.mFnc == 54)
            {
                // Only GetButtonBackLight is accepted, and it returns the shared Empty instance.
                // Every other action throws.
                if (fncSet.Act == Actions.GetButtonBackLight)
                {
                    return TTFncSet.Empty;
                }
                throw new NotImplementedException("Output binding for action " + fncSet.Act.ToString() + " of relay is not implemented");
            }
            else if (fncSet.mFnc == 10)
            {
                // Only TurnOn 255 is handled. Unlike the relay rule, TurnOn 0 and Toggle throw
                // here.
                if (fncSet.Act == Actions.TurnOn && fncSet.Lvl == 255)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0);
                }
                throw new NotImplementedException("Output binding for action " + fncSet.Act.ToString() + " of generalmood is not implemented");
            }
            else if (fncSet.mFnc == 2 || fncSet.mFnc == 13)
            {
                // For dimmers, level 0 or OFF shows as Off. Any other level (TurnOn or the dimmer's
                // LEVEL) is checked exactly only under an exact-required parent, and as plain On
                // otherwise. The check for 0 must stay first, or an exact parent would get TurnOn 0
                // instead of Off.
                if ((fncSet.Act == Actions.TurnOn || fncSet.Act == Actions.LEVEL) && fncSet.Lvl == 0 || fncSet.Act == Actions.OFF)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.Off, 255, 0);
                }
                else if (fncSet.Act == Actions.TurnOn || fncSet.Act == Actions.LEVEL)
                {
                    // For example, TurnOn 40 under a TTLocalMood parent returns TurnOn 40, while
                    // under a TTButton parent it returns On 255.
                    if (isExactRequired(parent))
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.TurnOn, fncSet.Lvl, 0);
                    }
                    else
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0);
                    }
                }
                else if (fncSet.Act == Actions.Slow || fncSet.Act == Actions.Toggle || fncSet.Act == Actions.Perm || fncSet.Act == Actions.Burst || fncSet.Act == Actions.Min || fncSet.Act == Actions.Hi || fncSet.Act == Actions.T_Min || fncSet.Act == Actions.T_Up || fncSet.Act == Actions.T_Down)
                {
                    // These listed actions carry no target level, so each is reported as plain On
                    // whatever the parent.
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0);
                }
                throw new NotImplementedException("Output binding for action " + fncSet.Act.ToString() + " of dimmer is not implemented");
            }
            else if (fncSet.mFnc == 220 || fncSet.mFnc == 42)
            {
                // Same shape as the dimmer branch, but only TurnOn and the four listed actions are
                // handled, and LEVEL and OFF throw. Under an exact-required parent, the reply also
                // forwards Data.
                if (fncSet.Act == Actions.TurnOn && fncSet.Lvl == 0)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.Off, 255, 0);
                }
                else if (fncSet.Act == Actions.TurnOn)
                {
                    if (isExactRequired(parent))
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.TurnOn, fncSet.Lvl, 0, fncSet.Data);
                    }
                    else
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0);
                    }
                }
                else if (fncSet.Act == Actions.Slow || fncSet.Act == Actions.Toggle || fncSet.Act == Actions.Perm || fncSet.Act == Actions.Burst)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0);
                }
                throw new NotImplementedException("Output binding for action " + fncSet.Act.ToString() + " of dimmer is not implemented");
            }
            else if (fncSet.mFnc == 12)
            {
                if (fncSet.Act == Actions.GetButtonBackLight)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, fncSet.Opt);
                }
                else if (fncSet.Act == Actions.Response)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, fncSet.Opt);
                }
                throw new NotImplementedException("Output binding for action " + fncSet.Act.ToString() + " of motion is not implemented");
            }
            else if (fncSet.mFnc == 217 || fncSet.mFnc == 41)
            {
                // TurnOn and Toggle forward Data. An exact-required parent gets TurnOn 255.
                // Otherwise the colour decoded by GetRgbColor decides: black reports Off, and any
                // other colour reports On.
                if (fncSet.Act == Actions.TurnOn || fncSet.Act == Actions.Toggle)
                {
                    if (isExactRequired(parent))
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.TurnOn, 255, 0, fncSet.Data);
                    }
                    else if(TTFncSetEx.GetRgbColor(fncSet).Equals(Color.Black))
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.Off, 255, 0, fncSet.Data);
                    }
                    else
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0, fncSet.Data);
                    }
                }
                else if (fncSet.Act == Actions.GetUdpChannel && fncSet.Lvl == 0)
                {
                    // GetUdpChannel at level 0 reports Off. Any other level is echoed under an
                    // exact-required parent and shown as On otherwise. Remaining actions reach the
                    // final throw.
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.Off, 255, 0);
                }
                else if (fncSet.Act == Actions.GetUdpChannel)
                {
                    if (isExactRequired(parent))
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.GetUdpChannel, fncSet.Lvl, 0);
                    }
                    else
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0);
                    }
                }
            }
            else if (fncSet.mFnc == 20)
            {
                if (fncSet.Act == Actions.Toggle)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0);
                }
                else if (fncSet.Act == Actions.TurnOn)
                {
                    // Only level 255 reports On. Every other TurnOn level reports Off; for
                    // example, TurnOn 128 gives Off.
                    if(fncSet.Lvl == 255)
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0);
                    }
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.Off, 255, 0);
                }
                else if (fncSet.Act == Actions.DoSpecial)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.DoSpecial, fncSet.Lvl, 0);
                }
                else if (fncSet.Act == Actions.DoUp2)
                {
                    // DoUp2 is answered as DoSpecial at the same level.
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.DoSpecial, fncSet.Lvl, 0);
                }
                else if (fncSet.Act == Actions.GetCountDark)
                {
                    // The reply carries level 0, and the temperature is copied from the command
                    // with GetTemperature and SetTemperature.
                    TTFncSet c = new TTFncSet(fncSet.GetSourceAdres(), Actions.GetCountDark, 0, 0);
                    c.SetTemperature(fncSet.GetTemperature());
                    return c;
                }
                else if (fncSet.Act == Actions.UsePowerFunction || fncSet.Act == Actions.Increase)
                {
                    // Increase is answered as UsePowerFunction at the same level.
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.UsePowerFunction, fncSet.Lvl, 0);
                }
                else if (fncSet.Act == Actions.GetStatus)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.GetStatus, fncSet.Lvl, 0);
                }
                else if (fncSet.Act == Actions.GetCountDown || fncSet.Act == Actions.GetRgbw || fncSet.Act == Actions.Speaker || fncSet.Act == Actions.GetLightingStatus || fncSet.Act == Actions.GetPower || fncSet.Act == Actions.NightMode)
                {
                    // These actions produce no status and return Empty clones. Actions not listed
                    // in this branch throw.
                    return TTFncSet.Empty.Clone();
                }
                throw new NotImplementedException("Output binding for action " + fncSet.Act.ToString() + " of sensor is not implemented");
            }
            else if (fncSet.mFnc == 6 || fncSet.mFnc == 40)
            {
                // TurnOn, Jazz and GetThermo echo the level. The others are answered as Recall at
                // level 2 with last argument 254, 0 or 100, or as Downup with 255. Any unlisted
                // action gets an Empty clone instead of throwing.
                if (fncSet.Act == Actions.TurnOn || fncSet.Act == Actions.Jazz)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.TurnOn, fncSet.Lvl, 0);
                }
                else if (fncSet.Act == Actions.GetThermo)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.GetThermo, fncSet.Lvl, 0);
                }
                else if (fncSet.Act == Actions.Toggle)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.Recall, 2, 254);
                }
                else if (fncSet.Act == Actions.Up || fncSet.Act == Actions.Heating)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.Recall, 2, 0);
                }
                else if (fncSet.Act == Actions.Down || fncSet.Act == Actions.Cooling)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.Recall, 2, 100);
                }
                else if (fncSet.Act == Actions.Downup || fncSet.Act == Actions.Up1)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.Downup, 2, 255);
                }
                return TTFncSet.Empty.Clone();
            }
            else if (fncSet.mFnc == 0)
            {
                // mFnc 0 always yields an Empty clone, whatever the action.
                return TTFncSet.Empty.Clone();
            }
            else if (fncSet.mFnc == 30)
            {
                // TextJoystick at level 112 becomes TextUp, and at level 113 becomes TextDown. The
                // two DisplayAudio actions become TextAudio and TextVideo. All of these forward
                // Data, and anything else gets an Empty clone.
                if (fncSet.Act == Actions.TextJoystick && fncSet.Lvl == 112)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.TextUp, 255, 0, fncSet.Data);
                }
                else if (fncSet.Act == Actions.TextJoystick && fncSet.Lvl == 113)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.TextDown, 255, 0, fncSet.Data);
                }
                else if (fncSet.Act == Actions.DisplayAudioS_1)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.TextAudio, 255, 0, fncSet.Data);
                }
                else if (fncSet.Act == Actions.DisplayAudioS_2)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.TextVideo, 255, 0, fncSet.Data);
                }
                return TTFncSet.Empty.Clone();
            }
            else if (fncSet.mFnc == 19)
            {
                // Every listed action except TurnOn reports On 255, and TurnOn echoes its level.
                // All forward Data, and unlisted actions throw.
                if (fncSet.Act == Actions.GetEventLedState)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0, fncSet.Data);
                }
                else if (fncSet.Act == Actions.TurnOn)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.TurnOn, fncSet.Lvl, 0, fncSet.Data);
                }
                else if (fncSet.Act == Actions.GetEvent)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0, fncSet.Data);
                }
                else if (fncSet.Act == Actions.Toggle)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0, fncSet.Data);
                }
                else if (fncSet.Act == Actions.Slow)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0, fncSet.Data);
                }
                throw new NotImplementedException("Output binding for action " + fncSet.Act.ToString() + " of ventilation is not implemented");
            }
            else if (fncSet.mFnc == 25)
            {
                if (fncSet.Act == Actions.GetCountDark)
                {
                    // The reply carries level 0, with the float value copied from the command.
                    TTFncSet f = new TTFncSet(fncSet.GetSourceAdres(), Actions.GetCountDark, 0, 0);
                    f.SetFloatValue(fncSet.GetFloatValue());
                    return f;
                }
                else if (fncSet.Act == Actions.TurnOn && fncSet.Lvl == 255 || fncSet.Act == Actions.Toggle)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0);
                }
                else if (fncSet.Act == Actions.TurnOn && fncSet.Lvl == 0)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.Off, 255, 0);
                }
                else if (fncSet.Act == Actions.GetButtonBackLight)
                {
                    // GetButtonBackLight answers only under a TTButton or TTIfElseFnc parent, with
                    // On and 1 as the last argument. Other parents get an Empty clone.
                    if (parent is TTButton || parent is TTIfElseFnc)
                    {
                        return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 1);
                    }
                    return TTFncSet.Empty.Clone();
                }
                else if (fncSet.Act == Actions.Response)
                {
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.On, 255, 0);
                }
                else if (fncSet.Act == Actions.DoUpDown)
                {
                    // DoUpDown reports Off. This is the action GetOpposite produces from a
                    // Response.
                    return new TTFncSet(fncSet.GetSourceAdres(), Actions.Off, 255, 0);
                }
                throw new NotImplementedException("Output binding for action " + fncSet.Act.ToString() + " of constant lighting control is not implemented");
            }
            else if (fncSet.mFnc == 29)
            {
                // The only branch that ignores the source. The TextVideo frame is addressed to
                // TTAdres(0, 0, 0).
                return new TTFncSet(new TTAdres(0, 0, 0), Actions.TextVideo, 255, 0);
            }
            else if (fncSet.mFnc == 72)
            {
                // mFnc 72, 51, 58 and 119 yield Empty clones for every action.
                return TTFncSet.Empty.Clone();
            }
            else if (fncSet.mFnc == 51)
            {
                return TTFncSet.Empty.Clone();
            }
            else if (fncSet.mFnc == 58)
            {
                return TTFncSet.Empty.Clone();
            }
            else if (fncSet.mFnc == 119)
            {
                return TTFncSet.Empty.Clone();
            }
            // Reached by any mFnc not listed, and by the mFnc 18, 33, 80, 81, 82 and 217/41
            // branches when their action or level matches no case. The message names the function
            // number.
            throw new NotImplementedException("Output binding for function " + fncSet.mFnc.ToString() + " is not implemented");
        }

    }
}
