/*
 * Maps one split INI line onto a device or function model object, with the overload chosen by the
 * type of the target and field 1 of the line selecting the case. Most branches have
 * `_iniReadFunctionSet` build an action or condition set from the line, store it on a member of
 * the target, and return it. Other branches return the `Skip` marker instead, and the air-quality
 * sensor branch returns `Collapse`. Lines coded "o" (and "ol"/"om" for fans) are parsed and folded
 * into the set passed as the previous one through `MergeOpposite`, so the caller has to carry that
 * set over from an earlier line. Most overloads throw `NotImplementedException` on an unknown
 * code, while the ventilation engine, sensor, display and motor group overloads ignore unknown
 * codes and return `Skip`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Xml.Serialization;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.NbtSerializers.Extensions;
using be.cyladex.nbtfile.devices;

namespace be.cyladex.NbtSerializers.Reader
{
    public abstract partial class IniReaderDoipConfigBase<T> : IDoipConfigReader<T>, ILogProvider, IDisposable where T : class
    {
        /// <summary>
        /// Every overload here reads `functionSet[1]`, so the array needs at least two elements or
        /// indexing throws `IndexOutOfRangeException`. String comparisons are ordinal and
        /// case-sensitive, so "o" and "O" take different branches.
        /// </summary>
        object ApplyFunctionSet(string[] functionSet, TTTransFnc transFnc, TTFncSet previousFunctionSet)
        {
            if (functionSet[1] == "o")
            {
                // An "o" line is parsed as an action set but is not kept on `transFnc`.
                // `MergeOpposite` folds it into `previousFunctionSet`, the set the caller passes
                // from an earlier line, and `Skip` is returned because this line yields no set of
                // its own.
                var extraAction = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                previousFunctionSet.MergeOpposite(extraAction);
                return Skip;
            }

            // "O" and "b" lines are accepted and dropped without being parsed. Only the codes
            // listed in this method avoid the exception at the end.
            if (functionSet[1] == "O")
            {
                return Skip;
            }

            if (functionSet[1] == "b")
            {
                return Skip;
            }

            if (functionSet[1] == "a")
            {
                var actionFncSet = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                // The same instance is stored as the output of `transFnc` and returned to the
                // caller.
                transFnc.mOutput = actionFncSet;
                
                return actionFncSet;
            }

            // Any other code throws, naming both the code and the function, so an unrecognised
            // line surfaces as an exception instead of being ignored.
            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to transparent function {transFnc.Name}");
        }

        object ApplyFunctionSet(string[] functionSet, TTAccessControl accessControl)
        {
            // "a" and "au" give the same result: an action set that is returned but not stored on
            // `accessControl`.
            if (functionSet[1] is "a" or "au")
            {
                return _iniReadFunctionSet.GetActionFunctionSet(functionSet);
            }
            
            // A "c" line is parsed as a condition set and returned, again without being stored on
            // `accessControl`.
            if (functionSet[1] == "c")
            {
                return _iniReadFunctionSet.GetConditionFunctionSet(functionSet);
            }
            
            if (functionSet[1] == "l")
            {
                var langFnc = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                // `NbtType` is set after parsing, so "l" replaces whatever type
                // `GetActionFunctionSet` gave the set before it is stored as `Lang`.
                langFnc.NbtType = "l";
                accessControl.Lang = langFnc;

                return langFnc;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to transparent function {accessControl.Name}");
        }

        object ApplyFunctionSet(string[] functionSet, TTTCDimmerGroup dimGroup)
        {
            // Only "O" lines are handled here. They add entries to `TttcDimmersAsFncSet` and never
            // return a set.
            if (functionSet[1] == "O")
            {
                // Fields 2, 3 and 4 form the first entry. `byte.Parse` throws on non-numeric text
                // or on values outside 0..255, and `short.Parse` throws outside its range.
                byte areaOrFunction = byte.Parse(functionSet[2]);
                byte centrale = byte.Parse(functionSet[3]);
                short lvlOrAdress = short.Parse(functionSet[4]);

                // A first area or function of 0 drops the whole line, including any later triples,
                // so nothing is added. Later triples with 0 in their first field are still added.
                if (areaOrFunction == 0)
                {
                    return Skip;
                }

                // The `TTFncSet` constructor takes the short before the centrale byte, which is
                // the reverse of the field order.
                dimGroup.TttcDimmersAsFncSet.Add(new TTFncSet(areaOrFunction, lvlOrAdress, centrale));

                // Field 5 is never read, and from field 6 the fields are taken in triples. For
                // example, a 12-field line gives one entry from fields 2-4 and two more from 6-8
                // and 9-11, three in all. A trailing partial triple makes `i + 1` or `i + 2` run
                // past the end and throw.
                for (int i = 6; i < functionSet.Length; i += 3)
                {
                    areaOrFunction = byte.Parse(functionSet[i]);
                    centrale = byte.Parse(functionSet[i + 1]);
                    lvlOrAdress = short.Parse(functionSet[i + 2]);
                    
                    dimGroup.TttcDimmersAsFncSet.Add(new TTFncSet(areaOrFunction, lvlOrAdress, centrale));
                }
                
                return Skip;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to transparent function {dimGroup.Name}");
        }

        object ApplyFunctionSet(string[] functionSet, TTRgbDimmerGroup dimGroup)
        {
            // The parsing matches the `TTTCDimmerGroup` overload, including the early exit on a
            // first value of 0 and the unread field 5, but entries go to `RgbDimmersAsFncSet`.
            if (functionSet[1] == "O")
            {
                byte areaOrFunction = byte.Parse(functionSet[2]);
                byte centrale = byte.Parse(functionSet[3]);
                short lvlOrAdress = short.Parse(functionSet[4]);

                if (areaOrFunction == 0)
                {
                    return Skip;
                }

                dimGroup.RgbDimmersAsFncSet.Add(new TTFncSet(areaOrFunction, lvlOrAdress, centrale));

                for (int i = 6; i < functionSet.Length; i += 3)
                {
                    areaOrFunction = byte.Parse(functionSet[i]);
                    centrale = byte.Parse(functionSet[i + 1]);
                    lvlOrAdress = short.Parse(functionSet[i + 2]);
                    
                    dimGroup.RgbDimmersAsFncSet.Add(new TTFncSet(areaOrFunction, lvlOrAdress, centrale));
                }
                
                return Skip;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to transparent function {dimGroup.Name}");
        }

        object ApplyFunctionSet(string[] functionSet, TTProcesFnc process, TTFncSet previousFunctionSet)
        {
            // "o" merges into `previousFunctionSet` and returns `Skip`. This overload has no "O"
            // branch, so unlike the `TTTransFnc` overload an "O" line throws here.
            if (functionSet[1] == "o")
            {
                var extraAction = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                previousFunctionSet.MergeOpposite(extraAction);
                return Skip;
            }
            
            if (functionSet[1] == "b")
            {
                return Skip;
            }

            if (functionSet[1] == "c")
            {
                // The condition set becomes the process check `mChk`, and the same instance is
                // returned.
                var conditionFunction = _iniReadFunctionSet.GetConditionFunctionSet(functionSet);
                process.mChk = conditionFunction;
                return conditionFunction;
            }

            if (functionSet[1] == "a")
            {
                var actionFunction = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                // The action set becomes the process output `mOutp`, and the same instance is
                // returned.
                process.mOutp = actionFunction;
                return actionFunction;
            }
            
            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to transparent function {process.Name}");
        }

        object ApplyFunctionSet(string[] functionSet, TTCondition condition)
        {
            // Only "c" is accepted. The set is returned without being stored, and `condition` is
            // read only for the error message.
            if (functionSet[1] == "c")
            {
                return _iniReadFunctionSet.GetConditionFunctionSet(functionSet);
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to condition function {condition.Name}");
        }

        object ApplyFunctionSet(string[] functionSet, CentralUnit cu)
        {
            if (functionSet[1] == "s")
            {
                // "s" and "v" are both parsed as action sets. They are stored as the start-up
                // function and the alarm function of `cu` and returned.
                var startupFunctionSet = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                cu.StartupFunction = startupFunctionSet;

                return startupFunctionSet;
            }

            if (functionSet[1] == "v")
            {
                var alarmFncSet = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                cu.AlarmFunction = alarmFncSet;

                return alarmFncSet;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to cu {cu.Name}");
        }

        object ApplyFunctionSet(string[] functionSet, TTIfElseFnc ifThenELse, TTFncSet previousFunctionSet)
        {
            if (functionSet[1] == "c")
            {
                // The condition is stored on `ifThenELse` first, and the stored value is then
                // returned.
                ifThenELse.mCondition = _iniReadFunctionSet.GetConditionFunctionSet(functionSet);
                return ifThenELse.mCondition;
            }

            if (functionSet[1] == "a")
            {
                // An "a" line is returned without being stored on `ifThenELse`.
                var actionFncSet = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                return actionFncSet;
            }
            
            if (functionSet[1] == "o")
            {
                var extraAction = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                
                previousFunctionSet.MergeOpposite(extraAction);
                return Skip;
            }
            
            if (functionSet[1] == "b")
            {
                return Skip;
            }
            
            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to if then else function {ifThenELse.Name}");
        }

        object ApplyFunctionSet(string[] functionSet, TTFanFnc fan, TTFncSet previousFunctionSet)
        {
            // This overload has two channels, marked by the suffixes "l" and "m". "al" fills
            // `mOutplight` and "am" fills `mOutpfan`.
            if (functionSet[1] == "al")
            {
                var actionFncSet = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                fan.mOutplight = actionFncSet;
                return actionFncSet;
            }
            
            if (functionSet[1] == "ol")
            {
                // "ol" and "om" both merge into the single `previousFunctionSet` they are given,
                // whichever channel they belong to.
                var extraAction = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                
                previousFunctionSet.MergeOpposite(extraAction);
                return Skip;
            }
            
            if (functionSet[1] == "am")
            {
                var actionFncSet = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                fan.mOutpfan = actionFncSet;
                return actionFncSet;
            }
            
            if (functionSet[1] == "om")
            {
                var extraAction = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                
                previousFunctionSet.MergeOpposite(extraAction);
                return Skip;
            }
            
            // "bl" and "bm" are dropped without parsing.
            if (functionSet[1] == "bl")
            {
                return Skip;
            }
            
            if (functionSet[1] == "bm")
            {
                return Skip;
            }
            
            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to fan exhaust function {fan.Name}");
        }

        object ApplyFunctionSet(string[] functionSet, TTCLCFunction clc, TTFncSet previousFunctionSet)
        {
            if (functionSet[1] == "l")
            {
                // The lux value is read from the current `LightSensor` before the next line
                // replaces it. Swapping the two steps would copy the value from the new set onto
                // itself.
                var conditionFunctionSet = _iniReadFunctionSet.GetConditionFunctionSet(functionSet);
                // The line carries no lux value: the target comes from field 15 of "c;f".
                conditionFunctionSet.SetLuxValue(clc.LightSensor.GetLuxValue());
                clc.LightSensor = conditionFunctionSet;

                return conditionFunctionSet;
            }
            
            if (functionSet[1] == "a")
            {
                // "a", "b" and "c" fill the three `LightSourceArea` slots in that order.
                var actionFunctionSet = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                clc.LightSourceArea1 = actionFunctionSet;

                return actionFunctionSet;
            }
            
            if (functionSet[1] == "b")
            {
                // Field 5 holds the interpolated value; a value of 40 leaves LightSourceArea2
                // unset, as does the status line the writer writes for each area before "M;clc".
                var interpolatedValue = int.Parse(functionSet[5]);

                if (interpolatedValue == 40 || interpolatedValue == (int)nbtbase.constants.Actions.Status)
                {
                   return Skip;
                }

                var actionFunctionSet = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                clc.LightSourceArea2 = actionFunctionSet;

                return actionFunctionSet;
            }
            
            // Here "c" is parsed as an action set, not as a condition set as in the other
            // overloads, and it fills the third area.
            if (functionSet[1] == "c")
            {
                var actionFunctionSet = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                clc.LightSourceArea3 = actionFunctionSet;

                return actionFunctionSet;
            }
            
            if (functionSet[1] == "O")
            {
                return Skip;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to constant light control function {clc.Name}");
        }
        
        object ApplyFunctionSet(string[] functionSet, TTSharedOutput sharedOutput, TTFncSet previousFunctionSet)
        {
            // "a" becomes `Output`, "o" merges into `previousFunctionSet`, and "b" is dropped.
            if (functionSet[1] == "a")
            {
                var actionFunctionSet = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                sharedOutput.Output = actionFunctionSet;
                return actionFunctionSet;
            }
            if (functionSet[1] == "o")
            {
                var extraAction = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                
                previousFunctionSet.MergeOpposite(extraAction);
                return Skip;
            }
            if (functionSet[1] == "b")
            {
                return Skip;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to shared output {sharedOutput.Name}");
        }

        object ApplyFunctionSet(string[] functionSet, TTVideoDoorPhone camera)
        {
            // Only "a" is accepted. It is stored as `mFncSet` and returned.
            if (functionSet[1] == "a")
            {
                var actionFunctionSet = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                camera.mFncSet = actionFunctionSet;
                return actionFunctionSet;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to relay {camera.Name}");
        }
        
        object ApplyFunctionSet(string[] functionSet, TTRelay relay)
        {
            // Only "O" is accepted, and it is ignored. Every other code throws.
            if (functionSet[1] == "O")
            {
                return Skip;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to relay {relay.Name}");
        }
        
        object ApplyFunctionSet(string[] functionSet, TTCPConnector connector)
        {
            // "O" lines and "l1" to "l3" lines are dropped.
            if (functionSet[1] == "O")
            {
                return Skip;
            }

            if (functionSet[1] == "r")
            {
                // "r" and "t" are parsed as condition sets and stored as the real-time sensor and
                // the total sensor of `connector`.
                var conditionFunctionSet = _iniReadFunctionSet.GetConditionFunctionSet(functionSet);
                connector.RealTimeSensor = conditionFunctionSet;
                return conditionFunctionSet;
            }
            if (functionSet[1] == "t")
            {
                var conditionFunctionSet = _iniReadFunctionSet.GetConditionFunctionSet(functionSet);
                connector.TotalSensor = conditionFunctionSet;
                return conditionFunctionSet;
            }
            if (functionSet[1] is "l1" or "l2" or "l3")
            {
                return Skip;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to relay {connector.Name}");
        }
        
        object ApplyFunctionSet(string[] functionSet, TTSolarPanelDevice solarPanelDevice)
        {
            // This follows the same scheme as the `TTCPConnector` overload: "O" is dropped, and
            // "r" and "t" become condition sets stored on the device. There is no "l1" to "l3"
            // branch.
            if (functionSet[1] == "O")
            {
                return Skip;
            }

            if (functionSet[1] == "r")
            {
                var conditionFunctionSet = _iniReadFunctionSet.GetConditionFunctionSet(functionSet);
                solarPanelDevice.RealTimeProduceSensor = conditionFunctionSet;
                return conditionFunctionSet;
            }
            if (functionSet[1] == "t")
            {
                var conditionFunctionSet = _iniReadFunctionSet.GetConditionFunctionSet(functionSet);
                solarPanelDevice.TotalProduceSensor = conditionFunctionSet;
                return conditionFunctionSet;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to relay {solarPanelDevice.Name}");
        }

        
        object ApplyFunctionSet(string[] functionSet, TTVentilationEngine ventilationEngine)
        {
            // Unknown codes do not throw here. Every path ends in `Skip`.
            if (functionSet[1] == "O")
            {
                // An "O" line writes the three fields directly into the existing `Output` object
                // instead of building a new set. `Output` must therefore be non-null when this
                // runs.
                byte fnc = byte.Parse(functionSet[2]);
                byte centrale = byte.Parse(functionSet[3]);
                short load = short.Parse(functionSet[4]);

                ventilationEngine.Output.mFnc = fnc;
                ventilationEngine.Output.Centrale = centrale;
                ventilationEngine.Output.Load = load;
            }
            else if (functionSet[1] == "s")
            {
                // An "s" line is handled the same way, but it writes into the existing
                // `AirQualitySensor`.
                byte fnc = byte.Parse(functionSet[2]);
                byte centrale = byte.Parse(functionSet[3]);
                short load = short.Parse(functionSet[4]);

                ventilationEngine.AirQualitySensor.mFnc = fnc;
                ventilationEngine.AirQualitySensor.Centrale = centrale;
                ventilationEngine.AirQualitySensor.Load = load;
            }
            
            
            return Skip;
        }

        object ApplyFunctionSet(string[] functionSet, TTSmartBatteryDevice smartBatteryDevice)
        {
            if (functionSet[1] == "O")
            {
                return Skip;
            }

            // Four codes select four condition sensors on the device: real-time and total for
            // charging and for discharging.
            if (functionSet[1] == "rc")
            {
                var conditionFunctionSet = _iniReadFunctionSet.GetConditionFunctionSet(functionSet);
                smartBatteryDevice.RealTimeChargingSensor = conditionFunctionSet;
                return conditionFunctionSet;
            }
            if (functionSet[1] == "tc")
            {
                var conditionFunctionSet = _iniReadFunctionSet.GetConditionFunctionSet(functionSet);
                smartBatteryDevice.TotalChargeSensor = conditionFunctionSet;
                return conditionFunctionSet;
            }
            if (functionSet[1] == "rd")
            {
                var conditionFunctionSet = _iniReadFunctionSet.GetConditionFunctionSet(functionSet);
                smartBatteryDevice.RealTimeDischargeSensor = conditionFunctionSet;
                return conditionFunctionSet;
            }
            if (functionSet[1] == "td")
            {
                var conditionFunctionSet = _iniReadFunctionSet.GetConditionFunctionSet(functionSet);
                smartBatteryDevice.TotalDischargeSensor = conditionFunctionSet;
                return conditionFunctionSet;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to smart battery {smartBatteryDevice.Name}");
        }

        object ApplyFunctionSet(string[] functionSet, TTCalculation calculation)
        {
            // An "m" line is parsed as an action set and returned without being stored on
            // `calculation`.
            if (functionSet[1] == "m")
            {
                var calculationFunctionSet = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                return calculationFunctionSet;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to calculation {calculation.Name}");
        }

        object ApplyFunctionSet(string[] functionSet, TTBuzzer buzzer)
        {
            // Only "O" is accepted, and it is ignored. Every other code throws.
            if (functionSet[1] == "O")
            {
                return Skip;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to buzzer {buzzer.Name}");
        }
        
        /// <summary>
        /// The result depends on both the code and the kind of sensor. Unknown codes and "O" lines
        /// that match no case fall through to the final `Skip` instead of throwing.
        /// </summary>
        object ApplyFunctionSet(string[] functionSet, TTSensor sensor, TTFncSet previous)
        {
            if (functionSet[1] == "O")
            {
                // A consumption sensor with "i" in field 5 takes an integer time base from field 9
                // and two floats from fields 10 and 11. The floats are parsed with
                // `ProsoftClass.floatFormatter` instead of the current culture.
                if (sensor.IsConsumptionSensor() && functionSet[5] == "i")
                {
                    var timeBase = int.Parse(functionSet[9]);
                    var rtTomwh = float.Parse(functionSet[10], ProsoftClass.floatFormatter);
                    var pToMwh = float.Parse(functionSet[11], ProsoftClass.floatFormatter);
                    
                    sensor.TimeBase = timeBase;
                    sensor.RTUnitsPerTotalUnit = rtTomwh;
                    sensor.PulseCountPerTotalUnit = pToMwh;
                    
                    return Skip;
                }
                
                // Light, analog and wind sensors use the line only when field 9 is "a". In that
                // case, field 10 gives the signal type and fields 11 and 12 give the minimum and
                // maximum. A consumption sensor whose field 5 is not "i" also reaches this test.
                if (sensor.IsLightSensor() || sensor.IsAnalogSensor() || sensor.IsWindSensor())
                {
                    if (functionSet[9] == "a")
                    {
                        var signal = int.Parse(functionSet[10]);
                        var min = float.Parse(functionSet[11], ProsoftClass.floatFormatter);
                        var max = float.Parse(functionSet[12], ProsoftClass.floatFormatter);

                        sensor.mSignalType = signal;
                        sensor.SetMinimumAndMaximum(min, max);
                        
                        return Skip;
                    }
                }
                else if (sensor.GetSensorType() == Extensions.TTSensorEx.SensorType.AirQualitySensor)
                {
                    // From field 6, fields are read in groups of four: function, centrale, load
                    // and tag. The condition only keeps `i + 1` in range, so groups must be
                    // complete. For example, 14 fields give groups at 6-9 and 10-13, while 13
                    // fields make the second group read index 13 and throw.
                    for (int i = 6; i < functionSet.Length -1; i += 4)
                    {
                        var fnc = byte.Parse(functionSet[i]);
                        var centrale = byte.Parse(functionSet[i + 1]);
                        var load = short.Parse(functionSet[i + 2]);
                        var aq = functionSet[i + 3];

                        // Tags other than "voc", "co2", "rh" and "par" are skipped silently.
                        // `TTAdres` takes the centrale before the function.
                        if (aq == "voc")
                        {
                            sensor.VOCSensors.Add(new TTFncSet(new TTAdres(centrale, fnc, load)));
                        }
                        else if (aq == "co2")
                        {
                            sensor.CO2Sensors.Add(new TTFncSet(new TTAdres(centrale, fnc, load)));
                        }
                        else if (aq == "rh")
                        {
                            sensor.RhSensors.Add(new TTFncSet(new TTAdres(centrale, fnc, load)));
                        }
                        else if (aq == "par")
                        {
                            sensor.ParticleSensors.Add(new TTFncSet(new TTAdres(centrale, fnc, load)));
                        }
                    }

                    // This is the only branch in the file that returns `Collapse` instead of
                    // `Skip` or a set.
                    return Collapse;
                }
                
                
            }
            
            if (functionSet[1] == "a")
            {
                if (sensor.IsHealthIndicatorSensor())
                {
                    // A health-indicator sensor does not call `GetActionFunctionSet`. It builds an
                    // RGB address from fields 2-4 and a buzzer address from fields 5-7, passing
                    // the second field of each triple first, as in the other `TTAdres` calls here.
                    // `PresetOutput1` is taken from the sensor's own `Address`.
                    var rgb = new TTAdres(byte.Parse(functionSet[3]), byte.Parse(functionSet[2]),
                        short.Parse(functionSet[4]));

                    var buzz = new TTAdres(byte.Parse(functionSet[6]), byte.Parse(functionSet[5]),
                        short.Parse(functionSet[7]));

                    sensor.RgbOutput = new TTFncSet(rgb){NbtType = "rgb"};
                    sensor.BuzzerOutput = new TTFncSet(buzz){NbtType = "buzzer"};
                    sensor.PresetOutput1 = new TTFncSet(sensor.Address);
                    
                    return Skip;
                }
                
                var functionSetAction = _iniReadFunctionSet.GetActionFunctionSet(functionSet);

                // Temperature sensors return the set without storing it. All other sensors also
                // keep it as `PresetOutput1`.
                if (sensor.IsTemperatureSensor())
                {
                    return functionSetAction;
                }
                
                sensor.PresetOutput1 = functionSetAction;
                
                return functionSetAction;
            }

            if (functionSet[1] == "o")
            {
                // "o" merges into `previous` but returns nothing itself, so it falls through to
                // the same `Skip` as any other code.
                var extraAction = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                
                previous.MergeOpposite(extraAction);
            }
            
            return Skip;
        }

        object ApplyFunctionSet(string[] functionSet, TTChart chart)
        {
            // Only "a" is accepted. It is returned without being stored on `chart`.
            if (functionSet[1] == "a")
            {
                return _iniReadFunctionSet.GetActionFunctionSet(functionSet);
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to chart {chart.Name}");
        }

        object ApplyFunctionSet(string[] functionSet, TTOledDisplay display)
        {
            // Only the `Lvl` of the parsed action set is kept, as `DisplayTimeOut`. Other codes
            // are ignored, and every path returns `Skip`.
            if (functionSet[1] == "t")
            {
                var actionFunctionSet = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                display.DisplayTimeOut = actionFunctionSet.Lvl;
            }

            return Skip;
        }
        
        object ApplyFunctionSet(string[] functionSet, TTTftDisplay display)
        {
            // gebruiken wij nergens.
            return Skip;
        }
        
        object ApplyFunctionSet(string[] functionSet, TTMotorGroup motorGroup)
        {
            // An "O" line replaces `MotorAddresses` with a new list built from this line alone.
            // Any other code is ignored.
            if (functionSet[1] == "O")
            {
                var addresses = new List<TTAdres>();
                // `Skip(2).Take(3)` gives fields 2-4, and `Skip(6)` gives everything from field 6,
                // so field 5 is dropped.
                var firstAddressStr = functionSet.Skip(2).Take(3).ToArray();
                var extraAddressesStr = functionSet.Skip(6).ToArray();

                // The fields go into `TTAdres` in the order 3, 2, 4. Unlike the dimmer groups, a
                // first value of 0 is still added.
                TTAdres firstAddress = new TTAdres(byte.Parse(firstAddressStr[1]), byte.Parse(firstAddressStr[0]), short.Parse(firstAddressStr[2]));
                
                addresses.Add(firstAddress);

                // Extra addresses come in triples. For example, a 12-field line gives two extra
                // addresses from fields 6-8 and 9-11, three in all. A partial triple throws.
                for (int i = 0; i < extraAddressesStr.Length; i += 3)
                {
                    addresses.Add(new TTAdres(byte.Parse(extraAddressesStr[1 + i]), byte.Parse(extraAddressesStr[i]), short.Parse(extraAddressesStr[2 + i])));
                }

                motorGroup.MotorAddresses = addresses;
            }

            return Skip;
        }

        object ApplyFunctionSet(string[] functionSet, TT4TempDisplay display)
        {
            // The behaviour matches the `TTOledDisplay` overload: "t" sets `DisplayTimeOut` from
            // `Lvl`, and every path returns `Skip`.
            if (functionSet[1] == "t")
            {
                var actionFunctionSet = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                display.DisplayTimeOut = actionFunctionSet.Lvl;
            }
            
            return Skip;
        }

        object ApplyFunctionSet(string[] functionSet, TT6TempDisplay display)
        {
            if (functionSet[1] == "t")
            {
                var actionFunctionSet = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                display.DisplayTimeOut = actionFunctionSet.Lvl;
            }

            return Skip;
        }
        
        object ApplyFunctionSet(string[] functionSet, TTClockLine clock)
        {
            // Only "a" is accepted. It is stored as `mOutput` and returned.
            if (functionSet[1] == "a")
            {
                var actionFunctionSet = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                clock.mOutput = actionFunctionSet;
                return actionFunctionSet;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to clock line {clock.Name}");
        }
        
        object ApplyFunctionSet(string[] functionSet, TTRegime regime, TTFncSet previous)
        {
            // "a" and "O" both parse an action set and append it to `Actions`, so repeated lines
            // accumulate in the order they arrive.
            if (functionSet[1] == "a")
            {
                var actionFunctionSet = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                regime.Actions.Add(actionFunctionSet);
                return actionFunctionSet;
            }

            if (functionSet[1] == "o")
            {
                var extraAction = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                
                previous.MergeOpposite(extraAction);
                return Skip;
            }
            if (functionSet[1] == "O")
            {
                var actionFunctionSet = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                regime.Actions.Add(actionFunctionSet);
                return actionFunctionSet;
            }
            if (functionSet[1] == "b")
            {
                return Skip;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to regime {regime.Name}");
        }
        
        object ApplyFunctionSet(string[] functionSet, TTFan vent, TTFncSet previous)
        {
            if (functionSet[1] == "a")
            {
                // An "a" line is returned without being stored on `vent`.
                return _iniReadFunctionSet.GetActionFunctionSet(functionSet);
            }

            if (functionSet[1] == "o")
            {
                var extraAction = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                previous.MergeOpposite(extraAction);
                return Skip;
            }
            if (functionSet[1] == "b")
            {
                return Skip;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to ventilation {vent.Name}");
        }
        
        object ApplyFunctionSet(string[] functionSet, TTRegimeGroup regime, TTFncSet previous)
        {
            // Only "a" and "o" are accepted here. Unlike the `TTRegime` overload, "O" and "b"
            // throw.
            if (functionSet[1] == "a")
            {
                var actionFunctionSet = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                regime.Actions.Add(actionFunctionSet);
                return actionFunctionSet;
            }

            if (functionSet[1] == "o")
            {
                var extraAction = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                
                previous.MergeOpposite(extraAction);
                return Skip;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to regimegroup {regime.Name}");
        }

        
        
        
        object ApplyFunctionSet(string[] functionSet, TTVentilation lmd)
        {
            // Only "O" is accepted, and it is ignored. Every other code throws.
            if (functionSet[1] == "O")
            {
                return Skip;
            }
            
            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to ventilation {lmd.Name}");
        }
        
        object ApplyFunctionSet(string[] functionSet, TTLocalMood lmd, TTFncSet previous)
        {
            if (functionSet[1] == "a")
            {
                // An "a" line is returned without being stored on `lmd`.
                return _iniReadFunctionSet.GetActionFunctionSet(functionSet);
            }

            if (functionSet[1] == "o")
            {
                var extraAction = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                
                previous.MergeOpposite(extraAction);
                
                // When `lmd.Fnc` is 118, the extra set is returned instead of `Skip`. It has
                // already been merged into `previous` in both cases.
                if (lmd.Fnc == 118)
                {
                    return extraAction;
                }
                
                return Skip;
            }
            // "s", "z" and "b" lines are dropped without parsing.
            if (functionSet[1] == "s")
            {
                return Skip;
            }
            if (functionSet[1] == "z")
            {
                return Skip;
            }
            if (functionSet[1] == "b")
            {
                return Skip;
            }
            
            // local mood actions
            if (functionSet[1] == "d")
            {
                var fsDimmableAction = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                // `??=` creates `DimmableOutput` only on first use, so each "d" line appends to
                // the existing list without discarding earlier entries. The set is also returned.
                lmd.DimmableOutput ??= new ();
                lmd.DimmableOutput.Add(fsDimmableAction);
                return fsDimmableAction;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to local mood {lmd.Name}");
        }
    }
}
