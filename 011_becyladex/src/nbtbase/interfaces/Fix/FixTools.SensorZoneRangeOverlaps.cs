/*
 * Resolves sensor ranges that overlap on IR_CM interfaces. An overlap exists when another input
 * interface's SensStart falls inside an IR_CM interface's range. Each pass of the outer loop first
 * searches the whole table for every reference to each affected sensor. It then repacks every
 * interface that starts at or after the IR_CM interface so they follow one another directly behind
 * it, and MoveSensor rewrites each sensor's Load and the collected references. Searching finishes
 * before any move, so references are found under the old addresses and hashes. The loop repeats
 * until GetAircoInterfaceThatHasOverlaps finds no overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase;
using be.cyladex.nbtfile.doip.interfaces;

namespace be.cyladex.nbtbase.interfaces.Fix
{
    public static partial class FixTools
    {

        public static DoipTable FixSensorZoneRangeOverlapsBecauseOfAircoIp(this DoipTable doipTable)
        {
            InputInterface aircoInterfaceWithOverlap = GetAircoInterfaceThatHasOverlaps(doipTable);
            // Each pass handles the lowest-starting IR_CM interface that has an overlap, then asks
            // again, because repacking changes which ranges overlap.
            while (aircoInterfaceWithOverlap != null)
            {
                
                // This takes every other interface starting at or after the IR_CM start, not only
                // the overlapping ones, so the whole tail is repacked in SensStart order.
                var lowerScopedPositionSensorInterfaces = doipTable.InputInterfaces.Select(x => x.Value).Where(iinterface => iinterface != aircoInterfaceWithOverlap && iinterface.SensStart >= aircoInterfaceWithOverlap.SensStart).OrderBy(iinterface => iinterface.SensStart).ToList();

                // Holds the interfaces in the order they are repacked below.
                var encompasiningSensors = new List<InputInterface>();

                // Keyed by sensor. The tuple holds the owning interface, then the function sets,
                // sensors, display entries and interfaces found pointing at that sensor.
                var sensorRelationsThatNeedToMove = new Dictionary<TTSensor, Tuple<InputInterface, List<TTFncSet>, List<TTSensor>, List<LcdInfo>, List<InputInterface>>>();

                // Sensors keyed by hash, built once per pass before anything moves, so lookups
                // match the old hashes.
                var mapping = doipTable.GetFunctionList<TTSensor>(Functions.SENSOR).CreateGenericTTDeviceList();
                



                foreach (var interfaceWithPositionSensor in lowerScopedPositionSensorInterfaces)
                {
                    encompasiningSensors.Add(interfaceWithPositionSensor);


                    foreach (var sensor in interfaceWithPositionSensor.Sensors)
                    {
                        var interfacesHashList = new List<LcdInfo>();
                        var foundInFunctionSets = new List<TTFncSet>();
                        var foundInSensors = new List<TTSensor>();
                        var remoteControllerInterfaces = new List<InputInterface>();

                        var sensorHash = sensor.Value.GetHashCode();
                        // Only sensors found in the mapping are tracked. Any other sensor keeps
                        // its Load and references, even though its interface gets a new SensStart.
                        if (mapping.ContainsKey(sensorHash))
                        {
                            var mappedSensor = mapping[sensorHash];

                            // Fresh lists are passed for each sensor because SearchInDoip only
                            // appends to them.
                            SearchInDoip(doipTable, mappedSensor.Centrale, mappedSensor.Fnc, mappedSensor.Load, sensorHash, foundInFunctionSets, foundInSensors, interfacesHashList, remoteControllerInterfaces);

                            // Assigning by key means a sensor reached twice keeps only the result
                            // of its last search.
                            sensorRelationsThatNeedToMove[mappedSensor] = new Tuple<InputInterface, List<TTFncSet>, List<TTSensor>, List<LcdInfo>, List<InputInterface>>(interfaceWithPositionSensor, foundInFunctionSets, foundInSensors, interfacesHashList, remoteControllerInterfaces);
                        }
                    }
                }

                // Example: an IR_CM interface at 10 with count 4 covers 10–13. An interface at 12
                // with count 3 moves to 14, and one at 20 with count 2 moves to 17.
                var newSensorStart = aircoInterfaceWithOverlap.SensStart + aircoInterfaceWithOverlap.SensCount;
                foreach (var iiInterface in encompasiningSensors)
                {
                    iiInterface.SensStart = newSensorStart;
                    newSensorStart += iiInterface.SensCount;

                    // Sensors are moved right after their interface gets its new SensStart,
                    // because MoveSensor derives the new Load from that start.
                    foreach (var sensor in sensorRelationsThatNeedToMove.Where(x => x.Value.Item1 == iiInterface))
                    {
                        MoveSensor(sensor.Key, iiInterface, sensor.Value.Item2, sensor.Value.Item4, sensor.Value.Item5, doipTable);
                    }

                }



                // Recomputed from scratch on each pass. The loop ends when no IR_CM interface has
                // another interface starting inside its range.
                aircoInterfaceWithOverlap = GetAircoInterfaceThatHasOverlaps(doipTable);
            }

            return doipTable;
        }

        /// <summary>
        /// Returns, among IR_CM interfaces that have another interface's SensStart inside
        /// [SensStart, SensStart + SensCount), the one with the lowest SensStart. Returns null if
        /// there are no IR_CM interfaces or no overlaps.
        /// </summary>
        private static InputInterface GetAircoInterfaceThatHasOverlaps(this DoipTable doipTable)
        {
            // Start and count are captured into anonymous objects when this query runs.
            var aicoInterfaces = doipTable.InputInterfaces.Select(x => x.Value).Where(iinterface1 => iinterface1.GetKind() == (int)be.cyladex.nbtbase.constants.Interfaces.IR_CM)
                .Select(iinterface1 => new { AircoInterface = iinterface1, StartSensorRange = iinterface1.SensStart, RangeCount = iinterface1.SensCount }).ToList();


            if (!aicoInterfaces.Any())
            {
                return null;
            }

            // Pairs every interface with every IR_CM interface. One IR_CM interface can therefore
            // count as overlapping another.
            var allOverlappedInterfaces = doipTable.InputInterfaces.Select(x => x.Value)
                .SelectMany(iinterface => aicoInterfaces, (iinterface, aircoInterface) =>
                new { aircoInterface = aircoInterface, iinterface = iinterface })
                .Where(a => a.aircoInterface.AircoInterface != a.iinterface && a.iinterface.SensStart >= a.aircoInterface.StartSensorRange && a.iinterface.SensStart < (a.aircoInterface.StartSensorRange + a.aircoInterface.RangeCount))
                .OrderBy(a => a.iinterface.SensStart)
                .Select(a => new { a.aircoInterface.AircoInterface, a.iinterface})
                .ToList();

            if (!allOverlappedInterfaces.Any())
            {
                return null;
            }else
                return allOverlappedInterfaces.Select(x => x.AircoInterface).Distinct().OrderBy(x => x.SensStart).First();
        }

        /// <summary>
        /// Moves one sensor into its interface's new range and updates the references collected for
        /// it. The hash is read before Load changes and compared afterwards, so references that
        /// hold the old hash can be found and given the current one.
        /// </summary>
        private static void MoveSensor(this TTSensor sensor, InputInterface interfaceOfSensor, List<TTFncSet> ffnSet, List<LcdInfo> interfaceHashList, List<InputInterface> remoteControllerInterfaces, DoipTable doipTable)
        {
            var oldSensorHash = sensor.GetHashCode();
            // The sensor's key in its interface is its offset within the range. First throws if
            // that interface does not hold the sensor.
            var oldKey = interfaceOfSensor.Sensors.Where(x => ReferenceEquals(x.Value, sensor)).Select(x => x.Key).First();


            // Example: SensStart 14 with key 2 gives Load 16.
            sensor.Load = (short)(interfaceOfSensor.SensStart + oldKey);

            foreach (var item in ffnSet)
            {
                // Function sets that point at a sensor store a load computed by GetHashForFncSet
                // from the new Load and the sensor's Centrale, not the raw Load.
                item.Load = sensor.Load.GetHashForFncSet(sensor.Centrale);
            }

            foreach (var item in interfaceHashList)
            {
                // Display entries are given the sensor's current hash.
                item.mKey = sensor.GetHashCode();
            }


            foreach (var item in remoteControllerInterfaces)
            {
                // Only interfaces whose sensor zone held the old hash are changed. Interfaces
                // collected through their sensor list or an audio zone keep their values.
                if (item.mSensorzone == oldSensorHash)
                {
                    item.mSensorzone = sensor.GetHashCode();
                }
            }
        }

        /// <summary>
        /// Appends to the four lists passed in every place in the table that refers to the address
        /// cen, fnc and ld. For interfaces and display entries it matches on hashKey instead.
        /// Nothing is cleared first.
        /// </summary>
        private static void SearchInDoip(DoipTable doipTable, Byte cen, Byte fnc, Int16 ld, int hashKey, List<TTFncSet> foundInFunctionSets, List<TTSensor> foundInSensors, List<LcdInfo> interfaceHashList, List<InputInterface> interfaceList)
        {
            if (fnc == (Byte)Functions.SENSOR)
            {
                // For a sensor, references keep its hash in the load field, so the search uses
                // hashKey as ld. The Int16 cast keeps only the low 16 bits.
                ld = (Int16)hashKey;
            }

            TTStartUpService startupService = (TTStartUpService)doipTable.SystemServices[TTAdresses.StartUpService.GetHashCode()];
            TTNoActionService noactionService = (TTNoActionService)doipTable.SystemServices[TTAdresses.ActionTimerService.GetHashCode()];
            
            if ((startupService.Output.mFnc == fnc) && (startupService.Output.Load == ld))
            {
                // The startup and no-action outputs treat a cen of 0 as matching any centrale. The
                // sets below need an exact centrale.
                if ((startupService.Output.Centrale == cen) || (cen == 0))
                {
                    foundInFunctionSets.Add(startupService.Output);
                }
            }

            if (noactionService.Output.mFnc == fnc && noactionService.Output.Load == ld)
            {
                if ((noactionService.Output.Centrale == cen) || (cen == 0))
                {
                    foundInFunctionSets.Add(noactionService.Output);
                }
            }

            foreach (var item in doipTable.ClockLines)
            {
                // Clock line outputs are compared through AddresEquals.
                if (item.Value.mOutput.AddresEquals(cen, fnc, ld))
                {
                    foundInFunctionSets.Add(item.Value.mOutput);
                }
            }

            // A separate sensor mapping is built on every call.
            TTDeviceList<int, TTSensor> mapping = doipTable.GetFunctionList<TTSensor>(Functions.SENSOR).CreateGenericTTDeviceList();
            TTAdres searchAddress = new TTAdres(cen, fnc, ld);

            for (int i = 0; i < mapping.Count; i++)
            {
                var sensor = mapping.Values[i];
                // Sensor function sets are matched by their source address rather than their
                // target fields.
                foundInFunctionSets.AddRange(sensor.GetAllFunctionSets().Where(x => x.GetSourceAdres().Equals(searchAddress)));
            }


            //outputs
            foreach (var item in doipTable.Generalmoods.Values.SelectMany(x => x.Extfncs.Values))
            {
                if (item.mFnc == fnc && item.Load == ld && item.Centrale == cen)
                {
                    foundInFunctionSets.Add(item);
                }
            }

            foreach (var item in doipTable.TimedLocalMoods.Values.SelectMany(x => x.GetAllFunctionSets()))
            {
                if (item.mFnc == fnc && item.Load == ld && item.Centrale == cen)
                {
                    foundInFunctionSets.Add(item);
                }
            }

            foreach (var item in doipTable.Stepfuncties.Values.SelectMany(x => x.GetAllFunctionSets()))
            {
                if (item.mFnc == fnc && item.Load == ld && item.Centrale == cen)
                {
                    foundInFunctionSets.Add(item);
                }
            }

            foreach (var item in doipTable.Localmoods.Values.SelectMany(x => x.GetAllFunctionSets()))
            {
                if (item.mFnc == fnc && item.Load == ld && item.Centrale == cen)
                {
                    foundInFunctionSets.Add(item);
                }
            }


            foreach (var item in doipTable.Rgbs)
            {
                // From here on, each owner's function sets must match function, centrale and load
                // all at once.
                foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld));
            }

            foreach (var item in doipTable.TunableWhites)
            {
                foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld));
            }

            foreach (var item in doipTable.ConstantLightControls)
            {
                foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld));
            }

            foreach (var item in doipTable.MotorFncs)
            {
                foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld));
            }

            foreach (var item in doipTable.OutputInterfaces.Values.SelectMany(x => x.mMotors))
            {
                foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld));
            }

            foreach (var item in doipTable.FanFncs)
            {
                foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld));
            }

            foreach (var item in doipTable.VentFncs)
            {
                foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld));
            }

            foreach (var item in doipTable.FanCoilFncs)
            {
                foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld));
            }

            foreach (var item in doipTable.Conditions)
            {
                foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld));
            }

            foreach (var item in doipTable.IfElseFncs)
            {
                foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld));
            }

            foreach (var item in doipTable.Calculations)
            {
                foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld));
            }

            foreach (var item in doipTable.Procesfncs)
            {
                foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld));
            }

            foreach (var item in doipTable.TimedFncs)
            {
                foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld));
            }

            foreach (var item in doipTable.MotionDetectors)
            {
                foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld));
            }

            foreach (var item in doipTable.TransparentFncs)
            {
                foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld));
            }

            foreach (var item in doipTable.VideoDoorPhones)
            {
                foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld));
            }

            //InputInterfaces
            foreach (var item in doipTable.InputInterfaces.Select(x => x.Value).SelectMany(x => x.GetButtons()))
            {
                if (item.Value != null)
                {
                    foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld));
                }
            }



            // Collects interfaces that hold the sensor or an audio zone with this hash, or that
            // point at it through mSensorzone or mAudiozone.
            foreach (var item in doipTable.InputInterfaces.Select(x => x.Value).Where(x => x.Sensors.Select(y => y.Value).Any(y => y.GetHashCode() == hashKey) || x.mAudZones.Select(y => y.Value).Any(y => y.GetHashCode() == hashKey) || x.mSensorzone == hashKey || x.mAudiozone == hashKey))
            {
                interfaceList.Add(item);
            }

            // Display interfaces list the sensors they show by hash.
            foreach (var item in doipTable.InputInterfaces.Select(x => x.Value).Where(x => x.SensorDisplayInfo != null).SelectMany(x => x.SensorDisplayInfo))
            {
                if (item.mKey == hashKey)
                {
                    interfaceHashList.Add(item);
                }
            }

            // Every item on every page of every GUI is checked through its mFncSet.
            foreach (var item in doipTable.Guis.Values.SelectMany(x => x.mPages).SelectMany(x => x.mItems).Select(x => x.mFncSet))
            {
                if (item.mFnc == fnc && item.Load == ld && item.Centrale == cen)
                {
                    foundInFunctionSets.Add(item);
                }
            }
        }
    }
}
