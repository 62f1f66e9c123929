/*
 * Applies parsed INI records, each already split into string fields, to the doip device objects
 * being built, where field 1 holds the record kind. ApplyConfigurations handles a configuration
 * line that follows a function set: it writes that line's values either onto the current function
 * set or onto the owning device, chosen by the device type and the kind. The ApplyFunctionSet
 * overloads handle a function-set line for one device type: they build a TTFncSet through
 * _iniReadFunctionSet, attach it to the matching device slot and return it, or return Skip when
 * nothing new is attached. Any unknown kind ends in a NotImplementedException naming the kind.
 */
using be.cyladex.nbtfile.devices;
using System;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.NbtSerializers.Exceptions;

namespace be.cyladex.NbtSerializers.Reader
{
    public abstract partial class IniReaderDoipConfigBase<T> : IDoipConfigReader<T>, ILogProvider, IDisposable where T : class
    {
        /// <summary>
        /// Field 0 is never read, and every value after field 1 is parsed with byte, short, int,
        /// long or bool Parse, so a missing field or malformed text throws rather than being
        /// skipped. The order of the checks matters. Generic kinds ("f", "m", "c", "d", "o", "s")
        /// are tested before the device-specific kinds "a", "v", "n", "x" and "t". An "i" line
        /// whose device matches none of the "i" branches falls through to the generic checks and
        /// ends in the exception, unless the device is a TTRegime.
        /// </summary>
        private void ApplyConfigurations(string[] configuration, TTFncSet functionSet, object lastInterfaceOrDevice)
        {
            // The "u" lines of an access control are handled in this branch. Its other lines (the
            // fades of an item's function, for one) change the function set as on any device below.
            if (lastInterfaceOrDevice is TTAccessControl && configuration[1] == "u")
            {
                if (configuration[1] == "u")
                {
                    if (lastInterfaceOrDevice is TTAccessControl accessControlDevice)
                    {
                        if (functionSet.NbtType == "au")
                        {
                            // Fields 2, 3 and 4 are read as centrale, line and id, and are passed
                            // to TTAdres in the order line, centrale, id.
                            var centrale = byte.Parse(configuration[2]);
                            var line = byte.Parse(configuration[3]);
                            var id = short.Parse(configuration[4]);
                            TTAccessControl.UserFunctionItem userItem = null;
                            var address = new TTAdres(line, centrale, id);
                            // The user item is looked up by address equality. A repeated line for
                            // the same address reuses the item, so the last function set read for
                            // that user wins.
                            userItem = accessControlDevice.UserFunctionItems.FirstOrDefault(x => x.UserId.Equals(address));
                            if (userItem == null)
                            {
                                userItem = new TTAccessControl.UserFunctionItem(address);
                                accessControlDevice.UserFunctionItems.Add(userItem);
                            }

                            userItem.Function = functionSet;
                        }
                        else
                        {
                            // A non-"au" set is stored on an access item keyed by user or group
                            // address. Field 5 is parsed on every line but is used only when the
                            // item is first created.
                            var centrale = byte.Parse(configuration[2]);
                            var line = byte.Parse(configuration[3]);
                            var id = short.Parse(configuration[4]);
                            var isGeneralRule = bool.Parse(configuration[5]);
                            TTAccessControl.AccessItem groupItem = null;
                            var address = new TTAdres(line, centrale, id);
                            groupItem = accessControlDevice.AccessItems.FirstOrDefault(x => x.UserOrGroupId.Equals(address));
                            if (groupItem == null)
                            {
                                // A new item takes the device's own address as Padress. An
                                // existing item keeps the IsGlobalRule value of the line that
                                // created it.
                                groupItem = new TTAccessControl.AccessItem(address)
                                {
                                    IsGlobalRule = isGeneralRule,
                                    Padress = accessControlDevice.Address
                                };
                                accessControlDevice.AccessItems.Add(groupItem);
                            }

                            // One access item can hold both a condition and a group function: a
                            // set typed "c" fills Condition and any other type fills
                            // GroupFunction, so two lines with the same address fill both.
                            if (functionSet.NbtType == "c")
                                groupItem.Condition = functionSet;
                            else
                                groupItem.GroupFunction = functionSet;
                        }


                        return;
                    }
                }
            }
            else
            {
                if (configuration[1] == "i")
                {
                    if (lastInterfaceOrDevice is TTSensor sensorDevice)
                    {
                        // Field 2 is the output index and field 3 the kind ("h" or "c"). For
                        // example "h",1 goes to HeatingOutput3 when HeatingControlMethode is 140
                        // or 141, and to HeatingOutput2 otherwise. The cooling branches do the
                        // same with CoolingControlMethode.
                        var index = int.Parse(configuration[2]);
                        var type = configuration[3];
                        if (type == "h" && index == 0)
                        {
                            sensorDevice.HeatingOutput1 = functionSet;
                            return;
                        }
                        else if (type == "h" && index == 1 && (int)sensorDevice.HeatingControlMethode != 140 && (int)sensorDevice.HeatingControlMethode != 141)
                        {
                            sensorDevice.HeatingOutput2 = functionSet;
                            return;
                        }
                        else if (type == "h" && index == 1)
                        {
                            if ((int)sensorDevice.HeatingControlMethode == 140 || (int)sensorDevice.HeatingControlMethode == 141)
                            {
                                sensorDevice.HeatingOutput3 = functionSet;
                                return;
                            }
                        }
                        else if (type == "h" && index == 2)
                        {
                            sensorDevice.HeatingOutput3 = functionSet;
                            return;
                        }
                        else if (type == "c" && index == 0)
                        {
                            sensorDevice.CoolingOutput1 = functionSet;
                            return;
                        }
                        else if (type == "c" && index == 1 && (int)sensorDevice.CoolingControlMethode != 140 && (int)sensorDevice.CoolingControlMethode != 141)
                        {
                            sensorDevice.CoolingOutput2 = functionSet;
                            return;
                        }
                        else if (type == "c" && index == 1)
                        {
                            if ((int)sensorDevice.CoolingControlMethode == 140 || (int)sensorDevice.CoolingControlMethode == 141)
                            {
                                sensorDevice.CoolingOutput3 = functionSet;
                                return;
                            }
                        }
                        else if (type == "c" && index == 2)
                        {
                            sensorDevice.CoolingOutput3 = functionSet;
                            return;
                        }

                        // Any other index or type on a sensor is dropped without error.
                        return;
                    }
                }

                if (configuration[1] == "i")
                {
                    if (lastInterfaceOrDevice is TTLocalMood localMoodDevice)
                    {
                        // Only sets typed "a" are stored as outputs. A set typed "o" is merged
                        // into the existing outputs, and any other type is ignored.
                        var index = int.Parse(configuration[2]);
                        if (functionSet.NbtType == "a")
                        {
                            // When Fnc is 118, field 2 is treated as one-based, so index 3 fills
                            // mOutput[2]. For any other Fnc the index is used as is.
                            if (localMoodDevice.Fnc == 118)
                            {
                                localMoodDevice.mOutput[index - 1] = functionSet;
                            }
                            else
                            {
                                localMoodDevice.mOutput[index] = functionSet;
                            }

                            // Only when Fnc is 9 does field 3 hold a delay. It is stored at the
                            // unshifted index in mDelay.
                            if (localMoodDevice.Fnc == 9 && functionSet.NbtType == "a")
                            {
                                var times = int.Parse(configuration[3]);
                                localMoodDevice.mDelay[index] = times;
                            }


                            return;
                        }
                        else if (functionSet.NbtType == "o")
                        {
                            // The opposite set is merged only when Fnc is 118 and the index is 0.
                            // It goes into every output whose mFnc is non-zero, so empty slots
                            // stay empty.
                            if (localMoodDevice.Fnc == 118 && index == 0)
                            {
                                foreach (var fncSet in localMoodDevice.mOutput.Where(x => x.mFnc != 0))
                                    TTFncSetRecieveEx.MergeOpposite(fncSet, functionSet);
                            }

                            return;
                        }

                        return;
                    }
                }

                if (configuration[1] == "i")
                {
                    if (lastInterfaceOrDevice is TTCalculation calculationDevice)
                    {
                        // Field 3 is cast straight to MathOperators. The set and its operator
                        // share the same index, so mOperators[index] pairs with the set placed at
                        // that index.
                        var index = int.Parse(configuration[2]);
                        var oparatorindex = int.Parse(configuration[3]);
                        calculationDevice.SetFunctionSetAtIndex(functionSet, index);
                        calculationDevice.mOperators[index] = (MathOperators)oparatorindex;
                        return;
                    }
                }

                if (configuration[1] == "i")
                {
                    if (lastInterfaceOrDevice is TTGeneralMood generalMoodDevice)
                    {
                        var index = int.Parse(configuration[2]);
                        // Only sets typed "e" are stored. Any other type on a general mood is
                        // accepted and dropped.
                        if (functionSet.NbtType == "e")
                        {
                            generalMoodDevice.Extfncs[index] = functionSet;
                        }

                        return;
                    }
                }

                if (configuration[1] == "i")
                {
                    if (lastInterfaceOrDevice is TTFan fanDevice)
                    {
                        var index = int.Parse(configuration[2]);
                        // The index from field 2 is used directly as the list position, with no
                        // range check of its own.
                        fanDevice.mFunctionSetList[index] = functionSet;
                        return;
                    }
                }

                if (configuration[1] == "cr")
                {
                    if (lastInterfaceOrDevice is TTCLCFunction clcFunctionDevice)
                    {
                        // Field 2 is cast to CLCCorrectionMode and field 3 is the scene. The set's
                        // NbtType ("a", "b" or "c") picks the light source area, and that area
                        // gets a new two-byte Data array of mode then scene. The function set
                        // itself is not stored, and any other type leaves every area unchanged.
                        var mode = (CLCCorrectionMode)int.Parse(configuration[2]);
                        var scene = int.Parse(configuration[3]);
                        if (functionSet.NbtType == "a")
                        {
                            clcFunctionDevice.LightSourceArea1.Data = new byte[2];
                            clcFunctionDevice.LightSourceArea1.Data[0] = (byte)mode;
                            clcFunctionDevice.LightSourceArea1.Data[1] = (byte)scene;
                        }
                        else if (functionSet.NbtType == "b")
                        {
                            clcFunctionDevice.LightSourceArea2.Data = new byte[2];
                            clcFunctionDevice.LightSourceArea2.Data[0] = (byte)mode;
                            clcFunctionDevice.LightSourceArea2.Data[1] = (byte)scene;
                        }
                        else if (functionSet.NbtType == "c")
                        {
                            clcFunctionDevice.LightSourceArea3.Data = new byte[2];
                            clcFunctionDevice.LightSourceArea3.Data[0] = (byte)mode;
                            clcFunctionDevice.LightSourceArea3.Data[1] = (byte)scene;
                        }

                        return;
                    }
                }

                if (configuration[1] == "f")
                {
                    // Fields 2 and 3 are cast to FadeSpeed and applied to the current set,
                    // whatever device owns it.
                    var indexFadeIn = byte.Parse(configuration[2]);
                    var indexFadeOut = byte.Parse(configuration[3]);
                    functionSet.SetFadeIn((FadeSpeed)indexFadeIn);
                    functionSet.SetFadeOut((FadeSpeed)indexFadeOut);
                    return;
                }

                if (configuration[1] == "m")
                {
                    // "m", "s" and a plain motor's "t" line all write the same Opt field, so the
                    // last of them read wins.
                    var contactMemory = byte.Parse(configuration[2]);
                    functionSet.Opt = contactMemory;

                    return;
                }

                if (configuration[1] == "c")
                {
                    // Only the first value after the kind is used as the colour temperature. Any
                    // further fields are ignored.
                    var temperatureData = configuration.Skip(2).ToArray();
                    functionSet.SetTemperatureColor(short.Parse(temperatureData[0]));
                    return;
                }

                if (configuration[1] == "d")
                {
                    var data = configuration.Skip(2).ToArray();
                    // The three values are passed in file order as the three TTAdres constructor
                    // arguments.
                    var add = new TTAdres(byte.Parse(data[0]), byte.Parse(data[1]), short.Parse(data[2]));
                    functionSet.SetTargetAddres(add);
                    return;
                }

                if (configuration[1] == "o")
                {
                    // The meaning depends on how many values follow the kind. One value becomes a
                    // one-byte opposite level. Three values become an opposite RGB colour when
                    // mFnc is 217 or 41, and an opposite address otherwise. Any other count is
                    // ignored.
                    var data = configuration.Skip(2).ToArray();
                    if (data.Length == 1)
                    {
                        functionSet.OppositLvl = new byte[] { byte.Parse(data[0]) };
                        return;
                    }

                    if (data.Length == 3)
                    {
                        if (functionSet.mFnc == 217 || functionSet.mFnc == 41)
                        {
                            functionSet.SetOppositRgbColor(byte.Parse(data[0]), byte.Parse(data[1]), byte.Parse(data[2]));
                            return;
                        }
                    }

                    if (data.Length == 3)
                    {
                        var add = new TTAdres(byte.Parse(data[0]), byte.Parse(data[1]), short.Parse(data[2]));
                        functionSet.SetOppositAddres(add);
                        return;
                    }

                    return;
                }

                if (configuration[1] == "s")
                {
                    var nr = byte.Parse(configuration[2]);
                    functionSet.Opt = nr;
                    return;
                }

                if (lastInterfaceOrDevice is TTAstroClock astroClockDevice)
                {
                    if (configuration[1] == "a")
                    {
                        // Field 2 is the slot, field 3 the event ("sunrise", with anything else
                        // taken as sunset) and field 5 the time offset. The offset is negated when
                        // field 4 is "b", so 30 becomes -30.
                        var index = byte.Parse(configuration[2]);
                        var type = configuration[3];
                        var type2 = configuration[4];
                        var time = long.Parse(configuration[5]);
                        if (type2 == "b")
                            time = long.Parse(configuration[5]) * -1;

                        // A slot at or beyond the current count is appended at the end rather than
                        // placed at that index. For example, index 3 on an empty list becomes
                        // entry 0. A lower index replaces the existing tuple.
                        if (astroClockDevice.EventActions.Count <= index)
                        {
                            astroClockDevice.EventActions.Add(new Tuple<TTAstroClock.Events, double, TTFncSet>(type == "sunrise" ? TTAstroClock.Events.SUNRISE : TTAstroClock.Events.SUNSET,
                                time, functionSet));
                        }
                        else
                        {
                            astroClockDevice.EventActions[index] = new Tuple<TTAstroClock.Events, double, TTFncSet>(
                                type == "sunrise" ? TTAstroClock.Events.SUNRISE : TTAstroClock.Events.SUNSET,
                                time, functionSet);
                        }

                        return;
                    }
                }

                if (lastInterfaceOrDevice is TTCondition conditionDevice)
                {
                    if (configuration[1] == "v")
                    {
                        // The set goes into mOutp at the index from field 2. For indexes above 0,
                        // field 3 minus one goes into mLogic at the same index, so length 3 stores
                        // 2. Index 0 writes no logic value.
                        var index = byte.Parse(configuration[2]);
                        var length = byte.Parse(configuration[3]);
                        conditionDevice.mOutp[index] = functionSet;
                        if (index > 0)
                        {
                            conditionDevice.mLogic[index] = length - 1;
                            return;
                        }

                        return;
                    }
                }

                if (lastInterfaceOrDevice is TTIfElseFnc iffunction)
                {
                    if (configuration[1] == "n")
                    {
                        // Field 2 picks the branch: "t" fills mContrue, "e" fills mConfalse, and
                        // any other value is ignored.
                        var type = configuration[2];
                        if (type == "t")
                        {
                            iffunction.mContrue = functionSet;
                            return;
                        }
                        else if (type == "e")
                        {
                            iffunction.mConfalse = functionSet;
                            return;
                        }

                        return;
                    }
                }

                if (lastInterfaceOrDevice is TTMessage messageFunction)
                {
                    if (configuration[1] == "x")
                    {
                        // The interface id from field 2 gets an LcdInfo built from the hash code
                        // of the set's source address, and that entry is then marked visible.
                        var interfaceId = int.Parse(configuration[2]);
                        messageFunction.mInterfaces.Add(interfaceId, new LcdInfo(functionSet.GetSourceAdres().GetHashCode()));
                        messageFunction.mInterfaces[interfaceId].mVisible = true;
                        return;
                    }
                }

                // A "p" line on any motor is accepted and has no effect.
                if (lastInterfaceOrDevice is TTMotorBase motorDevicePower)
                    if (configuration[1] == "p")
                    {
                        return;
                    }

                // The reference comparison decides which "t" layout applies. When the current set
                // is the motor's own sun set, field 2 is the position and fields 4 and 5 are the
                // delay and hold time; field 3 is not read.
                if (lastInterfaceOrDevice is TTMotorBase motorDeviceSun)
                    if (functionSet == motorDeviceSun.FunctionSetSun)
                    {
                        if (configuration[1] == "t")
                        {
                            var position = byte.Parse(configuration[2]);
                            var delay = int.Parse(configuration[4]);
                            var holdtime = int.Parse(configuration[5]);
                            motorDeviceSun.PositionSun = position;
                            motorDeviceSun.ActionDelay = delay;
                            motorDeviceSun.MinimumHoldTimeSun = holdtime;
                            return;
                        }
                    }

                // For the motor's wind set, the "t" line carries only the position (field 2) and
                // the hold time (field 3).
                if (lastInterfaceOrDevice is TTMotorBase motorDeviceWind)
                    if (functionSet == motorDeviceWind.FunctionSetWind)
                    {
                        if (configuration[1] == "t")
                        {
                            var position = byte.Parse(configuration[2]);
                            var holdtime = int.Parse(configuration[3]);
                            motorDeviceWind.PositionWind = position;
                            motorDeviceWind.MinimumHoldTimeWind = holdtime;
                            return;
                        }
                    }

                // On a motor whose current set is neither the sun nor the wind set, "t" stores the
                // position in the set's Opt. On a device that is not a motor, "t" is accepted and
                // ignored.
                if (lastInterfaceOrDevice is TTMotorBase motorDevice)
                {
                    if (configuration[1] == "t")
                    {
                        var position = byte.Parse(configuration[2]);
                        functionSet.Opt = position;
                        return;
                    }
                }
                else if (configuration[1] == "t")
                {
                    return;
                }

                if (configuration[1] == "ls")
                {
                    // Fields from 2 onward are read in triples of line, central and id, each added
                    // to the address list. An incomplete last triple is skipped: with 9 fields, x
                    // takes 2 and 5, then stops at 8 because 10 is not below 9.
                    for (var x = 2; x + 2 < configuration.Length; x += 3)
                    {
                        var line = byte.Parse(configuration[x]);
                        var central = byte.Parse(configuration[x + 1]);
                        var id = short.Parse(configuration[x + 2]);
                        functionSet.AddToAddresList(new TTAdres(line, central, id));
                    }

                    return;
                }

                // "la" is handled exactly like "ls": both append to the same address list.
                if (configuration[1] == "la")
                {
                    for (var x = 2; x + 2 < configuration.Length; x += 3)
                    {
                        var line = byte.Parse(configuration[x]);
                        var central = byte.Parse(configuration[x + 1]);
                        var id = short.Parse(configuration[x + 2]);
                        functionSet.AddToAddresList(new TTAdres(line, central, id));
                    }

                    return;
                }

                if (configuration[1] == "i")
                {
                    // "i" lines on a TTRegime are accepted and ignored. They reach this point only
                    // because every earlier "i" branch needs another device type.
                    if (lastInterfaceOrDevice is TTRegime)
                    {
                        return;
                    }
                }

                // Reached by any kind not matched above, and by a matched kind whose device or
                // type test failed without an earlier return.
                throw new NotImplementedException($"Unknown configuration {configuration[1]} to apply to function set");
            }
        }

        /// <summary>
        /// The kinds "s", "w", "u" and "d" each parse a condition set into one fixed motor slot and
        /// return it. "O" fills preset slots in place and returns Skip. Any other kind throws.
        /// </summary>
        private object ApplyFunctionSet(string[] functionSet, TTMotorBase motor)
        {
            if (functionSet[1] == "s")
            {
                var fnc = _iniReadFunctionSet.GetConditionFunctionSet(functionSet);
                motor.FunctionSetSun = fnc;
                return fnc;
            }
            else if (functionSet[1] == "w")
            {
                var fnc = _iniReadFunctionSet.GetConditionFunctionSet(functionSet);
                motor.FunctionSetWind = fnc;
                return fnc;
            }
            else if (functionSet[1] == "u")
            {
                var fnc = _iniReadFunctionSet.GetConditionFunctionSet(functionSet);
                motor.LimitSwitchHundred = fnc;
                return fnc;
            }
            else if (functionSet[1] == "d")
            {
                var fnc = _iniReadFunctionSet.GetConditionFunctionSet(functionSet);
                motor.LimitSwitchZero = fnc;
                return fnc;
            }
            else if (functionSet[1] == "O")
            {
                // On a motor that is not a TTMotorFnc, "O" changes nothing but still returns Skip.
                if (motor is TTMotorFnc motorFncDevice)
                {
                    // Each filled slot takes its function, centrale and load from three fields. It
                    // is then set to Actions.On at level 255 with a one-byte opposite level left
                    // at zero.
                    motorFncDevice.FunctionSet1.mFnc = byte.Parse(functionSet[2]);
                    motorFncDevice.FunctionSet1.Centrale = byte.Parse(functionSet[3]);
                    motorFncDevice.FunctionSet1.Load = short.Parse(functionSet[4]);
                    motorFncDevice.FunctionSet1.Act = Actions.On;
                    motorFncDevice.FunctionSet1.Lvl = 255;
                    motorFncDevice.FunctionSet1.OppositLvl = new byte[1];

                    // Field 5 controls how many more slots are filled. "1" or "2" also fill
                    // FunctionSet2 from fields 6 to 8, and "3" fills both FunctionSet2 and
                    // FunctionSet3, so the array must reach field 11.
                    if (functionSet[5] == "1" || functionSet[5] == "2" || functionSet[5] == "3")
                    {
                        motorFncDevice.FunctionSet2.mFnc = byte.Parse(functionSet[6]);
                        motorFncDevice.FunctionSet2.Centrale = byte.Parse(functionSet[7]);
                        motorFncDevice.FunctionSet2.Load = short.Parse(functionSet[8]);
                        motorFncDevice.FunctionSet2.Act = Actions.On;
                        motorFncDevice.FunctionSet2.Lvl = 255;
                        motorFncDevice.FunctionSet2.OppositLvl = new byte[1];
                    }

                    if (functionSet[5] == "3")
                    {
                        motorFncDevice.FunctionSet3.mFnc = byte.Parse(functionSet[9]);
                        motorFncDevice.FunctionSet3.Centrale = byte.Parse(functionSet[10]);
                        motorFncDevice.FunctionSet3.Load = short.Parse(functionSet[11]);
                        motorFncDevice.FunctionSet3.Act = Actions.On;
                        motorFncDevice.FunctionSet3.Lvl = 255;
                        motorFncDevice.FunctionSet3.OppositLvl = new byte[1];
                    }
                }

                return Skip;
            }

            throw new NotImplementedException("Unknown Function set " + functionSet[1] + " to apply to motor " + motor.Name);
        }

        /// <summary>
        /// The kinds "k" and "l" fill the short and long press slots and stamp the matching
        /// NbtType. "x" and "y" keep whatever NbtType the parser gave. "s" is accepted without
        /// change, and any other kind throws.
        /// </summary>
        private object ApplyFunctionSet(string[] functionSet, TTButton button)
        {
            if (functionSet[1] == "k")
            {
                var fnc = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                fnc.NbtType = "k";
                button.Kort = fnc;
                return fnc;
            }
            else if (functionSet[1] == "l")
            {
                var fnc = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                fnc.NbtType = "l";
                button.Lang = fnc;
                return fnc;
            }
            else if (functionSet[1] == "x")
            {
                var fnc = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                button.ExtraShort = fnc;
                return fnc;
            }
            else if (functionSet[1] == "y")
            {
                var fnc = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                button.ExtraLong = fnc;
                return fnc;
            }
            else if (functionSet[1] == "s")
            {
                return Skip;
            }

            throw new NotImplementedException("Unknown Function set " + functionSet[1] + " to apply to button " + button.Name);
        }

        private object ApplyFunctionSet(string[] functionSet, MotionDetectorButton button)
        {
            if (functionSet[1] == "k")
            {
                var fnc = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                fnc.NbtType = "k";
                // Any earlier "k" entry is removed first, so the list never holds more than one
                // "k" set. "close1" sets are appended with no removal, so each such line adds
                // another entry.
                button.MotionDetectors.RemoveAll(x => x.NbtType == "k");
                button.MotionDetectors.Add(fnc);
                return fnc;
            }
            else if (functionSet[1] == "close1")
            {
                var fnc = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                fnc.NbtType = "close1";
                button.MotionDetectors.Add(fnc);
                return fnc;
            }
            else if (functionSet[1] == "x")
            {
                var fnc = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                fnc.NbtType = "x";
                button.ExtraShort = fnc;
                return fnc;
            }
            else if (functionSet[1] == "y" && byte.Parse(functionSet[2]) != 25)
            {
                var fnc = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                fnc.NbtType = "y";
                button.ExtraLong = fnc;
                return fnc;
            }
            else if (functionSet[1] == "s" || functionSet[1] == "open1" || functionSet[1] == "y")
            {
                return Skip;
            }


            throw new NotImplementedException("Unknown Function set " + functionSet[1] + " to apply to button " + button.Name);
        }

        private object ApplyFunctionSet(string[] functionSet, TTFanCoil fancoil)
        {
            // Reads five addresses, in the order centrale, line and id, into FunctionSetList slots
            // 1 to 5. Slot 0 is left untouched. Field 5 is not read here. The "m" set is read from
            // fields 6 to 8 and the "h" set from fields 9 to 11.
            if (functionSet[1] == "O")
            {
                var canLocalCentral1 = byte.Parse(functionSet[2]);
                var canLocalLine1 = byte.Parse(functionSet[3]);
                var canLocalId1 = short.Parse(functionSet[4]);
                var canLocalCentral2 = byte.Parse(functionSet[6]);
                var canLocalLine2 = byte.Parse(functionSet[7]);
                var canLocalId2 = short.Parse(functionSet[8]);
                var canLocalCentral3 = byte.Parse(functionSet[9]);
                var canLocalLine3 = byte.Parse(functionSet[10]);
                var canLocalId3 = short.Parse(functionSet[11]);
                var canLocalCentral4 = byte.Parse(functionSet[12]);
                var canLocalLine4 = byte.Parse(functionSet[13]);
                var canLocalId4 = short.Parse(functionSet[14]);
                var canLocalCentral5 = byte.Parse(functionSet[15]);
                var canLocalLine5 = byte.Parse(functionSet[16]);
                var canLocalId5 = short.Parse(functionSet[17]);
                // TTFncSet is given centrale, id, line in that order. Each set is tagged with the
                // NbtType that names its slot role: "l", "m", "h", "1" or "2".
                var fcsl1 = new TTFncSet(canLocalCentral1, canLocalId1, canLocalLine1) { NbtType = "l" };
                var fcsm = new TTFncSet(canLocalCentral2, canLocalId2, canLocalLine2) { NbtType = "m" };
                var fcsh = new TTFncSet(canLocalCentral3, canLocalId3, canLocalLine3) { NbtType = "h" };
                var fcs1 = new TTFncSet(canLocalCentral4, canLocalId4, canLocalLine4) { NbtType = "1" };
                var fcs2 = new TTFncSet(canLocalCentral5, canLocalId5, canLocalLine5) { NbtType = "2" };
                fancoil.FunctionSetList[1] = fcsl1;
                fancoil.FunctionSetList[2] = fcsm;
                fancoil.FunctionSetList[3] = fcsh;
                fancoil.FunctionSetList[4] = fcs1;
                fancoil.FunctionSetList[5] = fcs2;
                return Skip;
            }

            // Only "O" is accepted for a fan coil. Any other kind throws.
            throw new NotImplementedException("Unknown Function set " + functionSet[1] + " to apply to fancoil " + fancoil.Name);
        }

        private object ApplyFunctionSet(string[] functionSet, TTDimmer dimmer)
        {
            // A dimmer accepts "O" and "d" lines but keeps nothing from them. Any other kind
            // throws.
            if (functionSet[1] == "O")
            {
                return Skip;
            }
            else if (functionSet[1] == "d")
            {
                return Skip;
            }

            throw new NotImplementedException("Unknown Function set " + functionSet[1] + " to apply to dimmer " + dimmer.Name);
        }

        private object ApplyFunctionSet(string[] functionSet, TTSystemService systemService)
        {
            // The only kind accepted is "a", which becomes the service's Output tagged "a". Any
            // other kind throws.
            if (functionSet[1] == "a")
            {
                var fnc = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                fnc.NbtType = "a";
                systemService.Output = fnc;
                return fnc;
            }

            throw new NotImplementedException("Unknown Function set " + functionSet[1] + " to apply to dimmer " + systemService.Name);
        }

        private object ApplyFunctionSet(string[] functionSet, TTTimedFnc timedFunction, TTFncSet previousFunctionSet)
        {
            // "a" becomes the timed function's output and is returned. "o" is merged as the
            // opposite of previousFunctionSet, which must then be non-null, and Skip is returned
            // instead of the merged set. "b" is accepted and ignored.
            if (functionSet[1] == "a")
            {
                var fnc = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                timedFunction.mOutput = fnc;
                return fnc;
            }
            else if (functionSet[1] == "o")
            {
                var fnc = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                previousFunctionSet.MergeOpposite(fnc);
                return Skip;
            }
            else if (functionSet[1] == "b")
            {
                return Skip;
            }

            throw new NotImplementedException("Unknown Function set " + functionSet[1] + " to apply to timed function " + timedFunction.Name);
        }

        private object ApplyFunctionSet(string[] functionSet, TTMotionDetector motionFunction, TTFncSet previousFunctionSet)
        {
            // "o" merges into previousFunctionSet exactly as for a timed function. "O" and "b" are
            // accepted and ignored.
            if (functionSet[1] == "o")
            {
                var fnc = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                previousFunctionSet.MergeOpposite(fnc);
                return Skip;
            }
            else if (functionSet[1] == "O")
            {
                return Skip;
            }
            else if (functionSet[1] == "b")
            {
                return Skip;
            }
            else if (functionSet[1] == "a")
            {
                var fnc = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                motionFunction.Output = fnc;
                return fnc;
            }
            else if (functionSet[1] == "z")
            {
                // A "z" line holds two condition records. Fields 0 to 8 form the first, with field
                // 0 replaced by "c" and field 1 left as "z", and it becomes ExtraCondition. The
                // remaining fields, prefixed with "-" and "l", form a light condition. For
                // example, 15 fields give a 9-field record and an 8-field record ("-", "l", then
                // fields 9 to 14). Take and Skip with ToArray/ToList build new collections, so the
                // caller's array is not modified.
                var newFunctionSet = functionSet.Take(9).ToArray();
                var newFunctionSet2 = functionSet.Skip(9).ToList();
                newFunctionSet[0] = "c";
                newFunctionSet2.Insert(0, "-");
                newFunctionSet2.Insert(1, "l");
                var fncExtra = _iniReadFunctionSet.GetConditionFunctionSet(newFunctionSet);
                motionFunction.ExtraCondition = fncExtra;
                var fnc2 = _iniReadFunctionSet.GetConditionFunctionSet(newFunctionSet2.ToArray());
                motionFunction.LightCondition = fnc2;
                // Only the light condition is returned, even though ExtraCondition was also
                // replaced.
                return fnc2;
            }
            else if (functionSet[1] == "l")
            {
                // A plain "l" or "c" line replaces just one condition, leaving the other as it
                // was.
                var fnc = _iniReadFunctionSet.GetConditionFunctionSet(functionSet);
                motionFunction.LightCondition = fnc;
                return fnc;
            }
            else if (functionSet[1] == "c")
            {
                var fnc = _iniReadFunctionSet.GetConditionFunctionSet(functionSet);
                motionFunction.ExtraCondition = fnc;
                return fnc;
            }

            // Any kind not matched above throws, naming the motion detector.
            throw new NotImplementedException("Unknown Function set " + functionSet[1] + " to apply to motion detector " + motionFunction.Name);
        }
    }
}
