using System;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Subjects;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip.interfaces;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtfile.doip
{
    public partial class DoipTableManager : IDoipTableManager, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Asks the table for one CpConnector address on the given central unit and uses only the
        /// first element. A -1 there becomes an exception, so a caller gets either a usable load or
        /// a throw, never -1. The helpers below follow the same pattern with a different Functions
        /// kind.
        /// </summary>
        private short GetNextFreeCPConnectorLoad(byte centralUnit)
        {
            // The third argument is the number of addresses wanted (1 here). The final 1 is the
            // value the single-function helpers pass; the group helpers pass 1001 instead.
            var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.CpConnector, centralUnit, 1, true, 1);
            var nextLoad = nextFunctionAdresses[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new CP connector");
            }
            return nextLoad;
        }

        /// <summary>
        /// Same single-address pattern as the CP connector helper, for Functions.SolarPanelDevice.
        /// </summary>
        private short GetNextFreeSolarPanelDeviceLoad(byte centralUnit)
        {
            var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.SolarPanelDevice, centralUnit, 1, true, 1);
            var nextLoad = nextFunctionAdresses[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new solar panel");
            }
            return nextLoad;
        }

        /// <summary>
        /// Same single-address pattern, for Functions.SmartBatteryDevice.
        /// </summary>
        private short GetNextFreeSmartBatteryDeviceLoad(byte centralUnit)
        {
            var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.SmartBatteryDevice, centralUnit, 1, true, 1);
            var nextLoad = nextFunctionAdresses[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new smart battery");
            }
            return nextLoad;
        }

        /// <summary>
        /// Same single-address pattern; the fan function is allocated under Functions.FanExhaust.
        /// </summary>
        private short GetNextFreeFanFunctionLoad(byte centralUnit)
        {
            var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.FanExhaust, centralUnit, 1, true, 1);
            var nextLoad = nextFunctionAdresses[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new fan function");
            }

            return nextLoad;
        }

        /// <summary>
        /// Same single-address pattern; fan coils are allocated under Functions.Hvac.
        /// </summary>
        private short GetNextFreeFanCoilLoad(byte centralUnit)
        {
            var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.Hvac, centralUnit, 1, true, 1);
            var nextLoad = nextFunctionAdresses[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new fan coil");
            }

            return nextLoad;
        }

        /// <summary>
        /// Same single-address pattern, for Functions.Condition.
        /// </summary>
        private short GetNextFreeConditionLoad(byte centralUnit)
        {
            var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.Condition, centralUnit, 1, true, 1);
            var nextLoad = nextFunctionAdresses[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new condition");
            }

            return nextLoad;
        }

        /// <summary>
        /// Same single-address pattern, for Functions.Calculation.
        /// </summary>
        private short GetNextFreeCalculationLoad(byte centralUnit)
        {
            var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.Calculation, centralUnit, 1, true, 1);
            var nextLoad = nextFunctionAdresses[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new calculation");
            }

            return nextLoad;
        }

        private short GetNextFreeDimGoupLoad(byte centralUnit)
        {
            // Passes 1001 as the last argument instead of 1. The motor, RGB and TW group helpers
            // below do the same, so any change here should be mirrored there.
            var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.DimGroup, centralUnit, 1, true, 1001);
            var nextLoad = nextFunctionAdresses[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new dimmer group");
            }

            return nextLoad;
        }

        /// <summary>
        /// Same single-address pattern, for Functions.FLAG.
        /// </summary>
        private short GetNextFreeFlagLoad(byte centralUnit)
        {
            var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.FLAG, centralUnit, 1, true, 1);
            var nextLoad = nextFunctionAdresses[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new flag");
            }

            return nextLoad;
        }

        /// <summary>
        /// Same single-address pattern, for Functions.Process.
        /// </summary>
        private short GetNextFreeProcessLoad(byte centralUnit)
        {
            var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.Process, centralUnit, 1, true, 1);
            var nextLoad = nextFunctionAdresses[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new process function");
            }

            return nextLoad;
        }

        private short GetNextFreeFanLoad(byte centralUnit)
        {
            // Requests Functions.HVAC, a separate enum member from the Functions.Hvac that the
            // fan-coil helper uses. The two therefore draw from the table under different kinds.
            var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.HVAC, centralUnit, 1, true, 1);
            var nextLoad = nextFunctionAdresses[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new ventilation function");
            }

            return nextLoad;
        }

        /// <summary>
        /// Same single-address pattern, for Functions.IfThenElse.
        /// </summary>
        private short GetNextFreeIfThenElseLoad(byte centralUnit)
        {
            var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.IfThenElse, centralUnit, 1, true, 1);
            var nextLoad = nextFunctionAdresses[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new if then else function");
            }

            return nextLoad;
        }

        /// <summary>
        /// Same single-address pattern, for Functions.MotorFunction.
        /// </summary>
        private short GetNextFreeMotorFunctionLoad(byte centralUnit)
        {
            var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.MotorFunction, centralUnit, 1, true, 1);
            var nextLoad = nextFunctionAdresses[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new motor function");
            }

            return nextLoad;
        }

        /// <summary>
        /// Same single-address pattern, for Functions.Alarm.
        /// </summary>
        private short GetNextFreeAlarmLoad(byte centralUnit)
        {
            var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.Alarm, centralUnit, 1, true, 1);
            var nextLoad = nextFunctionAdresses[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new alarm");
            }

            return nextLoad;
        }

        /// <summary>
        /// Same single-address pattern, for Functions.EMail.
        /// </summary>
        private short GetNextFreeEmailLoad(byte centralUnit)
        {
            var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.EMail, centralUnit, 1, true, 1);
            var nextLoad = nextFunctionAdresses[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new email");
            }

            return nextLoad;
        }

        private short GetNextFreeMotorGroupFunctionLoad(byte centralUnit)
        {
            // Motor groups are allocated under Functions.TableGroup, with the 1001 last argument
            // shared by the group helpers.
            var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.TableGroup, centralUnit, 1, true, 1001);
            var nextLoad = nextFunctionAdresses[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new motorgrour");
            }

            return nextLoad;
        }

        private short GetNextFreeRgbGroupFunctionLoad(byte centralUnit)
        {
            // RGB groups use the group-style 1001 last argument, while single RGB functions
            // (GetNextFreeRgbLoad) pass 1.
            var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.RgbGroup, centralUnit, 1, true, 1001);
            var nextLoad = nextFunctionAdresses[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new rgb group");
            }

            return nextLoad;
        }

        private short GetNextFreeTwGroupFunctionLoad(byte centralUnit)
        {
            // Tunable white groups use the group-style 1001 last argument, while single TW
            // functions pass 1.
            var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.TwGroup, centralUnit, 1, true, 1001);
            var nextLoad = nextFunctionAdresses[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new tw group");
            }

            return nextLoad;
        }

        /// <summary>
        /// Single RGB function not tied to an interface. Compare GetNextFreeDaliRgbDimmerLoad,
        /// which first tries the interface's reserved RGB range.
        /// </summary>
        private short GetNextFreeRgbLoad(byte centralUnitNumber)
        {
            var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.Rgb, centralUnitNumber, 1, true, 1);
            var nextLoad = nextFunctionAdresses[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new rgb function");
            }

            return nextLoad;
        }

        /// <summary>
        /// Single tunable white function not tied to an interface, allocated under Functions.Tw.
        /// </summary>
        private short GetNextFreeTwLoad(byte centralUnitNumber)
        {
            var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.Tw, centralUnitNumber, 1, true, 1);
            var nextLoad = nextFunctionAdresses[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new tunable white");
            }

            return nextLoad;
        }

        /// <summary>
        /// Same single-address pattern, for Functions.MotionFunction.
        /// </summary>
        private short GetNextFreeMotionFunctionLoad(byte centralUnitNumber)
        {
            var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.MotionFunction, centralUnitNumber, 1, true, 1);
            var nextLoad = nextFunctionAdresses[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new mption function");
            }

            return nextLoad;
        }

        /// <summary>
        /// Passes true and 1 explicitly. GetNextFreeTransparentLoad below asks for the same kind
        /// but leaves those arguments at their defaults.
        /// </summary>
        private short GetNextFreeTransparentFunctionLoad(byte centralUnitNumber)
        {
            var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.Transparant, centralUnitNumber, 1, true, 1);
            var nextLoad = nextFunctionAdresses[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new transparent function");
            }

            return nextLoad;
        }

        /// <summary>
        /// Picks the RGB load for a DALI dimmer. When the interface has an RGB range (RgbStart &gt;
        /// -1), it uses the slot that mirrors the dimmer's position in the dimmer range. If that
        /// slot is taken or past 4095, it asks the table for a single RGB address instead. When no
        /// range exists, it asks for RgbCount addresses and takes the first. The range start is not
        /// written back to the interface here.
        /// </summary>
        private short GetNextFreeDaliRgbDimmerLoad(interfaces.OutputInterface outputInterface, TTDimmer fysicalDimme)
        {
            var load = (short)-1;

            var newLoadRequired = true;
            // An RgbStart of 0 passes this check, but GetNextReservedDaliRgbDimmerAddress throws
            // "No range reserved" for any start below 1.
            if (outputInterface.RgbStart > -1)
            {
                load = GetNextReservedDaliRgbDimmerAddress(outputInterface, fysicalDimme);
                // Marks that a range exists. A -1 from the reserved lookup then means "slot
                // occupied" and leads to a one-address fallback rather than a whole new block.
                newLoadRequired = false;
            }

            if (load == -1)
            {
                if (newLoadRequired)
                {
                    // The central unit comes from the physical dimmer's address here, whereas the
                    // TW variant uses the interface's bus address.
                    var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.Rgb, fysicalDimme.Address.CentralUnit, outputInterface.RgbCount, true, 1);
                    load = nextFunctionAdresses[0];
                }
                else
                {
                    var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.Rgb, fysicalDimme.Address.CentralUnit, 1, true, 1);
                    load = nextFunctionAdresses[0];
                }
            }

            if (load == -1)
            {
                throw new Exception($"Could not take a next load number for RGB on interface {outputInterface.Name}");
            }

            return load;
        }

        /// <summary>
        /// Gives the next sensor load for an input interface. With a range (SensStart &gt; -1), the
        /// load is SensStart plus the number of sensors already present. Without one, it reserves a
        /// block of SensCount bus-sensor addresses and stores its first address in SensStart, so
        /// the next call takes the reserved path. Example: SensStart is -1 and the table returns
        /// 200, so SensStart becomes 200 and 200 is returned. The next call with one sensor present
        /// returns 201.
        /// </summary>
        private short GetNextFreeSensorLoad(InputInterface inputInterface)
        {
            short startLoad = -1;
            var newLoadRequired = false;
            if (inputInterface.SensStart > -1)
            {
                // The reserved sensor lookup checks only the 4095 bound, not whether the address
                // is already used in the table. A -1 here therefore means out of range.
                startLoad = GetNextReservedSensorAddress(inputInterface);
            }
            else
            {
                startLoad = DoipTable.GetNextFunctionAdresses((short)Functions.BusSensor, inputInterface.BusAddress.CentralUnit, inputInterface.SensCount, true, 1)[0];
               
                // Only this branch writes SensStart, so an existing range is never moved by this
                // method.
                newLoadRequired = true;
            }

            if (startLoad == -1)
            {
                throw new Exception($"Could not take a next load number for the new autio source on interface {inputInterface.Name}");
            }

            // The start is stored after the -1 check, so a failed allocation leaves SensStart
            // untouched.
            if (newLoadRequired)
                inputInterface.SensStart = startLoad;

            return startLoad;
        }

        /// <summary>
        /// Overload for a bus sensor not bound to an interface. It takes one address on the given
        /// central unit and never touches any reserved range.
        /// </summary>
        private short GetNextFreeSensorLoad(byte centralUnit)
        {
            var nextLoad = DoipTable.GetNextFunctionAdresses((short)Functions.BusSensor, centralUnit, 1, true, 1)[0];
            if (nextLoad == -1)
            {
                throw new Exception($"Could not take a next load number for the new sensor on cu {centralUnit}");
            }

            return nextLoad;
        }

        private short GetNextFreeTransparentLoad(byte central)
        {
            // Uses only three arguments, so the remaining parameters of GetNextFunctionAdresses
            // take their declared defaults rather than the explicit true and 1 used elsewhere.
            var nextLoad = DoipTable.GetNextFunctionAdresses((short)Functions.Transparant, central, 1)[0];
            if (nextLoad == -1)
            {
                throw new Exception("Could not take a next load number for the new transparent function");
            }

            return nextLoad;
        }

        /// <summary>
        /// Picks the tunable-white load for a DALI dimmer, following the RGB variant's structure.
        /// The difference is on the new-block path: the first address of a TcCount block is shifted
        /// by the dimmer's offset within the dimmer range, so each dimmer keeps its relative
        /// position. Example: DimStart 10, dimmer Load 13 and a block starting at 500 give 503.
        /// </summary>
        private short GetNextFreeDaliTcDimmerLoad(interfaces.OutputInterface outputInterface, TTDimmer fysicalDimme)
        {
            var load = (short)-1;

            var newLoadRequired = true;
            // As with RGB, a TcStart of 0 passes here but makes the reserved lookup throw.
            if (outputInterface.TcStart > -1)
            {
                load = GetNextReservedDaliTcDimmerAddress(outputInterface, fysicalDimme);
                newLoadRequired = false;
            }

            if (load == -1)
            {
                if (newLoadRequired)
                {
                    var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.Tw, outputInterface.BusAddress.CentralUnit, outputInterface.TcCount, true, 1);
                    load = nextFunctionAdresses[0];
                    // The offset is applied only to a real address, so a -1 stays -1 and reaches
                    // the exception below.
                    if (load != -1)
                        load = (short)(fysicalDimme.Load - outputInterface.DimStart + load);
                }
                else
                {
                    // The fallback after an occupied reserved slot takes any single TW address,
                    // with no offset applied.
                    var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.Tw, outputInterface.BusAddress.CentralUnit, 1, true, 1);
                    load = nextFunctionAdresses[0];
                }
            }

            if (load == -1)
            {
                throw new Exception($"Could not take a next load number for TW on interface {outputInterface.Name}");
            }

            return load;
        }

        /// <summary>
        /// Picks the load for an "other device" on an input interface. It uses the reserved slot
        /// (OtherDeviceStart plus the devices already present) when a range exists. If that slot is
        /// used or past 4095, it falls back to one table address. With no range it asks for
        /// OtherCount addresses and takes the first. OtherDeviceStart is not written back here.
        /// </summary>
        private short GetNextFreeOtherDeviceLoad(InputInterface inputInterface)
        {
            var load = (short)-1;

            var newLoadRequired = true;
            if (inputInterface.OtherDeviceStart > -1)
            {
                load = GetNextReservedOtherDeviceLoad(inputInterface);
                newLoadRequired = false;
            }

            if (load == -1)
            {
                if (newLoadRequired)
                {
                    var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.OtherDevice, inputInterface.BusAddress.CentralUnit, inputInterface.OtherCount, true, 1);
                    load = nextFunctionAdresses[0];
                }
                else
                {
                    var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.OtherDevice, inputInterface.BusAddress.CentralUnit, 1, true, 1);
                    load = nextFunctionAdresses[0];
                }
            }

            if (load == -1)
            {
                throw new Exception($"Could not take a next load number for other on interface {inputInterface.Name}");
            }

            return load;
        }

        /// <summary>
        /// Picks an audio source load using the same reserved-then-fallback scheme. The reserved
        /// slot is AudSourceStart plus the current source count; with no range, it requests
        /// AudSourceCount addresses under Functions.AudioSource.
        /// </summary>
        private short GetNextFreeAudioSourceLoad(AlbeNorInterface inputInterface)
        {
            var load = (short)-1;

            var newLoadRequired = true;
            if (inputInterface.AudSourceStart > -1)
            {
                load = GetNextReservedAudioSourceLoad(inputInterface);
                newLoadRequired = false;
            }

            if (load == -1)
            {
                if (newLoadRequired)
                {
                    var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.AudioSource, inputInterface.BusAddress.CentralUnit, inputInterface.AudSourceCount, true, 1);
                    load = nextFunctionAdresses[0];
                }
                else
                {
                    var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.AudioSource, inputInterface.BusAddress.CentralUnit, 1, true, 1);
                    load = nextFunctionAdresses[0];
                }
            }

            if (load == -1)
            {
                throw new Exception($"Could not take a next load number for the new audio source on interface {inputInterface.Name}");
            }

            return load;
        }

        /// <summary>
        /// Picks an audio zone load using the same scheme, with AudZoneStart, the current zone
        /// count and AudZoneCount under Functions.Zone.
        /// </summary>
        private short GetNextFreeAudioZoneLoad(AlbeNorInterface inputInterface)
        {
            var load = (short)-1;

            var newLoadRequired = true;
            if (inputInterface.AudZoneStart > -1)
            {
                load = GetNextReservedAudioZoneLoad(inputInterface);
                newLoadRequired = false;
            }

            if (load == -1)
            {
                if (newLoadRequired)
                {
                    var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.Zone, inputInterface.BusAddress.CentralUnit, inputInterface.AudZoneCount, true, 1);
                    load = nextFunctionAdresses[0];
                }
                else
                {
                    var nextFunctionAdresses = DoipTable.GetNextFunctionAdresses((short)Functions.Zone, inputInterface.BusAddress.CentralUnit, 1, true, 1);
                    load = nextFunctionAdresses[0];
                }
            }

            if (load == -1)
            {
                throw new Exception($"Could not take a next load number for the new audio zone on interface {inputInterface.Name}");
            }

            return load;
        }

        /// <summary>
        /// Next slot in an interface's reserved other-device range, placed right after the devices
        /// already on the interface. Example: start 100 with 3 devices gives 103. It returns -1 if
        /// the slot exceeds 4095 or a table entry already has that central-unit/load key. It throws
        /// when the start is below 1.
        /// </summary>
        private short GetNextReservedOtherDeviceLoad(InputInterface inputInterface)
        {
            if (inputInterface.OtherDeviceStart < 1)
            {
                throw new Exception("No range reserved");
            }

            // Computed as int, so the bound check happens before narrowing to short on return.
            int loadToTest = inputInterface.mOtherDevs.Count + inputInterface.OtherDeviceStart;

            if (loadToTest > 4095)
            {
                return -1;
            }

            var lookupKeyInTable = TTOtherDevice.GenerateLookUpKey(inputInterface.BusAddress.CentralUnit, loadToTest);

            // Compares against each table entry's lookup key, which combines the central unit and
            // the load. A load that is used only on another central unit does not block this one.
            var used = DoipTable.GetFunctionList<TTOtherDevice>(Functions.OtherDevice).Any(x => x.Key == lookupKeyInTable);

            if (used)
            {
                return -1;
            }

            return (short)loadToTest;
        }

        /// <summary>
        /// Reserved audio zone slot, following the same scheme: AudZoneStart plus current zone
        /// count, with -1 past 4095 or when the zone key is already in the table.
        /// </summary>
        private short GetNextReservedAudioZoneLoad(AlbeNorInterface inputInterface)
        {
            if (inputInterface.AudZoneStart < 1)
            {
                throw new Exception("No range reserved");
            }

            int loadToTest = inputInterface.mAudZones.Count + inputInterface.AudZoneStart;

            if (loadToTest > 4095)
            {
                return -1;
            }

            var lookupKeyInTable = TTAudioZone.GenerateLookUpKey(inputInterface.BusAddress.CentralUnit, loadToTest);

            var used = DoipTable.GetFunctionList<TTAudioZone>(Functions.Zone).Any(x => x.Key == lookupKeyInTable);

            if (used)
            {
                return -1;
            }

            return (short)loadToTest;
        }

        /// <summary>
        /// Reserved audio source slot, following the same scheme: AudSourceStart plus current
        /// source count, checked against audio source keys in the table.
        /// </summary>
        private short GetNextReservedAudioSourceLoad(AlbeNorInterface inputInterface)
        {
            if (inputInterface.AudSourceStart < 1)
            {
                throw new Exception("No range reserved");
            }

            int loadToTest = inputInterface.mAudSources.Count + inputInterface.AudSourceStart;

            if (loadToTest > 4095)
            {
                return -1;
            }

            var lookupKeyInTable = TTAudioSource.GenerateLookUpKey(inputInterface.BusAddress.CentralUnit, loadToTest);

            var used = DoipTable.GetFunctionList<TTAudioSource>(Functions.AudioSource).Any(x => x.Key == lookupKeyInTable);

            if (used)
            {
                return -1;
            }

            return (short)loadToTest;
        }

        /// <summary>
        /// Reserved sensor slot, SensStart plus the current sensor count. Unlike the other reserved
        /// lookups, it does not check whether the table already holds that address; -1 means only
        /// that the slot is above 4095.
        /// </summary>
        private short GetNextReservedSensorAddress(InputInterface inputInterface)
        {
            if (inputInterface.SensStart < 1)
            {
                throw new Exception("No range reserved");
            }

            var addressToQuery = inputInterface.SensStart + inputInterface.Sensors.Count;

            if (addressToQuery > 4095)
            {
                return -1;
            }

            return (short)addressToQuery;
        }

        /// <summary>
        /// TW slot that mirrors the dimmer's position. The offset of the dimmer's load from
        /// DimStart is added to TcStart. Example: DimStart 10, TcStart 300 and Load 13 give 303.
        /// </summary>
        private short GetNextReservedDaliTcDimmerAddress(Interface ttInterface, TTDimmer underLayingDimmer)
        {
            if (ttInterface.TcStart < 1)
            {
                throw new Exception("No range reserved");
            }

            var tcFunctionAddress = underLayingDimmer.Load - ttInterface.DimStart + ttInterface.TcStart;

            if (tcFunctionAddress > 4095)
            {
                return -1;
            }

            // TunableWhites is queried with the bare address rather than a generated lookup key
            // like the RGB check uses, so the central unit does not take part in this test.
            if (DoipTable.TunableWhites.ContainsKey(tcFunctionAddress))
            {
                return -1;
            }

            return (short)tcFunctionAddress;
        }

        /// <summary>
        /// RGB slot that mirrors the dimmer's position. The offset of the dimmer's load from
        /// DimStart is added to RgbStart. It returns -1 if the slot is above 4095 or the
        /// central-unit/address key already exists in Rgbs.
        /// </summary>
        private short GetNextReservedDaliRgbDimmerAddress(Interface ttInterface, TTDimmer underLayingDimmer)
        {
            if (ttInterface.RgbStart < 1)
            {
                throw new Exception("No range reserved");
            }

            var rgbFunctionAddressToQuery = underLayingDimmer.Load - ttInterface.DimStart + ttInterface.RgbStart;

            // The key is built before the bound check. Only the bound check and the membership
            // test decide the result.
            var key = TTRGBDimmerBase.GenerateLookUpKey(ttInterface.BusAddress.CentralUnit, rgbFunctionAddressToQuery);

            if (rgbFunctionAddressToQuery > 4095)
            {
                return -1;
            }

            if (DoipTable.Rgbs.ContainsKey(key))
            {
                return -1;
            }

            return (short)rgbFunctionAddressToQuery;
        }

        /// <summary>
        /// Returns the lowest warm-white and the highest cold-white Kelvin across all tunable white
        /// functions, giving the overall span they cover. Example: functions spanning 2700–6500 and
        /// 3000–5000 give (2700, 6500). With no TW functions, both items are null.
        /// </summary>
        public Tuple<short?, short?> GetMinimumMaxiumKelvinForCurrentTunableWhiteFunctions()
        {
            if (DoipTable.TunableWhites.Values.Any())
            {
                var minKelvin = DoipTable.TunableWhites.Values.Select(x => x.GetWarmWhiteKelvin()).Min();
                var maxKelvin = DoipTable.TunableWhites.Values.Select(x => x.GetColdWhiteKelvin()).Max();
                return new Tuple<short?, short?>(minKelvin, maxKelvin);
            }

            return new Tuple<short?, short?>(null, null);
        }

        /// <summary>
        /// Convenience overload for callers that do not need the change stream; it discards the
        /// subject.
        /// </summary>
        public T GetTable<T, U>(IConfigTable<T> configTable,
            U defaultOpusTableGenerator,
            Func<string> getDefaultName) where T : System.ICloneable, IMergable where U : ITableArtifactGeneratorT<T, DoipTable, IConfigTable<T>>
        {
            ReplaySubject<ItemChanged> changes;
            return GetTable(configTable, defaultOpusTableGenerator, getDefaultName, out changes);
        }

        public T GetTable<T, U>(IConfigTable<T> configTable,
            U defaultOpusTableGenerator,
            Func<string> getDefaultName,
            out ReplaySubject<ItemChanged> changes) where T : System.ICloneable, IMergable where U : ITableArtifactGeneratorT<T, DoipTable, IConfigTable<T>>
        {
            // A ReplaySubject buffers what is pushed into it, so subscribers attached after this
            // method returns still see the error or change items.
            changes = new ReplaySubject<ItemChanged>();
            if (configTable.Table == null)
            {
                // Signals "new instance" to subscribers as an error before generation. After
                // OnError the subject accepts no further items, so this path never reports
                // individual changes.
                changes.OnError(new Exception("New instance generation"));
                configTable.Table = defaultOpusTableGenerator.GetArtifact(DoipTable, configTable, ArtifactMode.FILE);
                configTable.IsTableAutoGenerated = true;
                configTable.ConfigurationName = getDefaultName();
            }
            else if (configTable.IsTableAutoGenerated)
            {
                var regenerated = defaultOpusTableGenerator.GetArtifact(DoipTable, configTable, ArtifactMode.FILE);

                // Only for entries that expose their SIP credentials this way. The existing
                // credentials are copied onto the regenerated table before merging, so the merge
                // does not replace them with generated values.
                var dummyOpusinterface = configTable as IDummyOpusInterface<ISipCredentials>;
                if (dummyOpusinterface != null)
                {
                    var credentials = dummyOpusinterface.GetTable().GetSipCredentials();
                    var sipTable = regenerated as ISipCredentials;
                    sipTable.SetSipCredentials(new global::OpusTable.SipCredentials()
                    {
                        HostName = credentials.HostName,
                        Port = credentials.Port,
                        UserName = credentials.UserName,
                        Password = credentials.Password,
                        UseSipVideoStream = credentials.UseSipVideoStream
                    });
                }

                // Merging into the existing instance, rather than replacing it, keeps the object
                // identity callers already hold; Merge reports differences into changes.
                configTable.Table.Merge(regenerated, changes);
            }

            return configTable.Table;
        }

        public T GetPentusTable<T, U>(IPentusInterface<T> configTable,
            U defaultOpusTableGenerator,
            Func<string> getDefaultName,
            out ReplaySubject<ItemChanged> changes) where T : System.ICloneable, IMergable where U : ITableArtifactGeneratorT<T, DoipTable, IPentusInterface<T>>
        {
            changes = new ReplaySubject<ItemChanged>();
            if (configTable.Table == null)
            {
                // As in GetTable, the error marks a freshly generated table and ends the subject's
                // stream.
                changes.OnError(new Exception("New instance generation"));
                configTable.Table = defaultOpusTableGenerator.GetArtifact(DoipTable, configTable, ArtifactMode.FILE);
                configTable.IsTableAutoGenerated = true;
                configTable.ConfigurationName = getDefaultName();
            }
            else if (configTable.IsTableAutoGenerated)
            {
                var regenerated = defaultOpusTableGenerator.GetArtifact(DoipTable, configTable, ArtifactMode.FILE);

                // SIP credentials come from the current table and are set on the regenerated one
                // before the merge, so they survive regeneration.
                var dummyOpusinterface = configTable as IDummyOpusInterface<ISipCredentials>;
                if (dummyOpusinterface != null)
                {
                    var credentials = dummyOpusinterface.GetTable().GetSipCredentials();
                    var sipTable = regenerated as ISipCredentials;
                    sipTable.SetSipCredentials(new global::OpusTable.SipCredentials()
                    {
                        HostName = credentials.HostName,
                        Port = credentials.Port,
                        UserName = credentials.UserName,
                        Password = credentials.Password,
                        UseSipVideoStream = credentials.UseSipVideoStream
                    });
                }

                configTable.Table.Merge(regenerated, changes);
            }

            return configTable.Table;
        }

        /// <summary>
        /// Opus counterpart of GetTable with the same create, regenerate-and-merge or
        /// return-unchanged steps, typed to IOpusInterface&lt;T&gt; and its generator.
        /// </summary>
        public T GetOpusTable<T, U>(IOpusInterface<T> configTable,
            U defaultOpusTableGenerator,
            Func<string> getDefaultName,
            out ReplaySubject<ItemChanged> changes) where T : System.ICloneable, IMergable where U : ITableArtifactGeneratorT<T, DoipTable, IOpusInterface<T>>
        {
            changes = new ReplaySubject<ItemChanged>();
            if (configTable.Table == null)
            {
                changes.OnError(new Exception("New instance generation"));
                configTable.Table = defaultOpusTableGenerator.GetArtifact(DoipTable, configTable, ArtifactMode.FILE);
                configTable.IsTableAutoGenerated = true;
                configTable.ConfigurationName = getDefaultName();
            }
            else if (configTable.IsTableAutoGenerated)
            {
                var regenerated = defaultOpusTableGenerator.GetArtifact(DoipTable, configTable, ArtifactMode.FILE);

                var dummyOpusinterface = configTable as IDummyOpusInterface<ISipCredentials>;
                // The credential carry-over runs only when the entry implements
                // IDummyOpusInterface<ISipCredentials>. Other entries merge the regenerated table
                // as produced.
                if (dummyOpusinterface != null)
                {
                    var credentials = dummyOpusinterface.GetTable().GetSipCredentials();
                    var sipTable = regenerated as ISipCredentials;
                    sipTable.SetSipCredentials(new global::OpusTable.SipCredentials()
                    {
                        HostName = credentials.HostName,
                        Port = credentials.Port,
                        UserName = credentials.UserName,
                        Password = credentials.Password,
                        UseSipVideoStream = credentials.UseSipVideoStream
                    });
                }

                // The regenerated table is merged into the existing one, and the differences reach
                // subscribers through changes.
                configTable.Table.Merge(regenerated, changes);
            }

            return configTable.Table;
        }
    }
}
