using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtfile.doip
{
    public partial class DoipTable : INotifyPropertyChanged, INotifyPreviewPropertyChanged
    {
        #region Initialisation

        /// <summary>
        /// Fills a new project with what a loaded one gets from AddMissingRegimes: the system
        /// regimes, the default regime group and the system clock tables, the "None" room 0
        /// that the readers expect first, and from CheckRoomSections the default room section
        /// that every room's group points at, and from FixDefaultUsersAndGroups the default user
        /// group and guest user.
        /// </summary>
        public void InitTabel()
        {
            if (!Rooms.ContainsKey(0))
            {
                Rooms.Add(0, new TTRoom("None", 0) { IsDummyRoom = true });
            }
            AddRegimes();
            AddClockTables();
            this.CheckRoomSections();
            this.FixDefaultUsersAndGroups();
        }

        /// <summary>
        /// Adds every system regime that is missing (keyed like FixRegimeNames, by the global
        /// code) and, when the project has no regime group yet, the default group that activates
        /// the five standard regimes with Auto as its default.
        /// </summary>
        public void AddRegimes()
        {
            AddRegime(TTAdresses.AutoRegime, "R_AUTO", RegimeType.AUTO);
            AddRegime(TTAdresses.WorkDayRegime, "R_WORKDAY", RegimeType.WORKDAYS);
            AddRegime(TTAdresses.WeekendRegime, "R_WEEKEND", RegimeType.WEEKEND);
            AddRegime(TTAdresses.PresenseRegime, "R_SIMULATION", RegimeType.PRESENCESIM);
            AddRegime(TTAdresses.NoneRegime, "R_MANUAL", RegimeType.NONE);
            AddRegime(TTAdresses.CustomRegime, "R_CUSTOM", RegimeType.CUSTOM);

            if (RegimeGroups.Count == 0)
            {
                var group = new TTRegimeGroup(RmPSTxt.GetString("IDS_Regime"), (TTAdres)TTAdresses.DefaultRegimeGroup.Clone());
                group.DeaultRegime = TTAdresses.AutoRegime;
                foreach (var regime in new[] { TTAdresses.AutoRegime, TTAdresses.WorkDayRegime, TTAdresses.WeekendRegime, TTAdresses.PresenseRegime, TTAdresses.NoneRegime })
                {
                    group.Actions.Add(new TTFncSet(regime, Actions.RegimeActivate, 255, 0) { OppositLvl = new byte[1] });
                }
                RegimeGroups[TTAdresses.DefaultRegimeGroup.GetGlobalCodeCode()] = group;
            }
        }

        private void AddRegime(TTAdres address, string nameKey, RegimeType type)
        {
            var key = address.GetGlobalCodeCode();
            if (!Regimes.ContainsKey(key))
            {
                Regimes[key] = new TTRegime((TTAdres)address.Clone(), RmPSTxt.GetString(nameKey), false) { RegimeType = type };
            }
        }

        /// <summary>
        /// Adds the system clock tables that are missing, one per list type; RestoreClockTableLinks
        /// needs all five. Only the continuous table starts by itself, the others run under their
        /// regime. The system clock table, which the transmit's trim lines of totals and charts
        /// are filed in, has a list type of its own so that no clock list looks it up.
        /// </summary>
        public void AddClockTables()
        {
            AddClockTable(TTAdresses.ContinuesClockTable, ClockTableTypes.LST_CONT, true);
            AddClockTable(TTAdresses.WorkDaysClockTable, ClockTableTypes.LST_WORKD, false);
            AddClockTable(TTAdresses.WeekendClockTable, ClockTableTypes.LST_WKEND, false);
            AddClockTable(TTAdresses.PresenceSimulationClockTable, ClockTableTypes.LST_SIMU, false);
            AddClockTable(TTAdresses.SpecialClockTable, ClockTableTypes.LST_SPEC, false);
            AddClockTable(TTAdresses.SystemClockTable, ClockTableTypes.LST_DAYS, true);
        }

        private void AddClockTable(TTAdres address, ClockTableTypes type, bool autoStart)
        {
            var key = address.GetHashCode();
            if (!ClockTables.ContainsKey(key))
            {
                ClockTables[key] = new TTClockTable((TTAdres)address.Clone(), rsmClock.GetString(type.ToString()), type, autoStart);
            }
        }

        #endregion

        #region Central units, sensors and outputs

        /// <summary>
        /// Stores the central unit under its number, replacing the unit that had it.
        /// </summary>
        public void AddCentralUnit(byte nr, CentralUnit centralUnit)
        {
            Centrales[nr] = centralUnit;
        }

        /// <summary>
        /// True while the central unit holds fewer of these sensors than the sensor maximum.
        /// </summary>
        public bool SensorFree(CentralUnit centralUnit, IEnumerable<TTSensor> sensors)
        {
            return sensors.Count(x => x != null && x.Centrale == centralUnit.Nr) < GetMaxSensor();
        }

        /// <summary>
        /// The dimmers of the other output interfaces on the same central unit as this one; the
        /// caller adds this interface's own.
        /// </summary>
        public int OutputCount(OutputInterface outputInterface)
        {
            return OutputInterfaces.Values
                .Where(x => x != null && x != outputInterface && x.BusAddress != null
                            && x.BusAddress.CentralUnit == outputInterface.BusAddress.CentralUnit
                            && !x.BusAddress.Equals(outputInterface.BusAddress))
                .Sum(x => x.mDimmers.Count);
        }

        #endregion

        #region Interfaces

        /// <summary>
        /// A new input module of this kind on central unit cen with its default parts, its start
        /// offsets taken from GetNextILatch, and a placeholder bus address on that central unit;
        /// the caller gives it its own address and bus address afterwards.
        /// </summary>
        public InputInterface CreateInterfaceWithoutAddress(int type, int cen)
        {
            var offsets = new InputStartOffsets(GetNextILatch(type, false, null, cen));
            var iif = InputInterface.CreateInputInterface(type, new BusAdres((byte)cen, 0, 0), offsets);
            iif.Initialize(); // as CreateCopy: the motion detectors are only made here
            return iif;
        }

        /// <summary>
        /// The card readers among the input interfaces.
        /// </summary>
        public IEnumerable<CardInputInterface> GetCardReaders()
        {
            return InputInterfaces.Values.OfType<CardInputInterface>();
        }

        /// <summary>
        /// The name of the input interface stored under this key (the hash of its bus address),
        /// empty when there is none.
        /// </summary>
        public string GetInputInterfaceName(int key)
        {
            InputInterface inputInterface;
            if (InputInterfaces.TryGetValue(key, out inputInterface) && inputInterface != null)
            {
                return inputInterface.Name;
            }
            inputInterface = InputInterfaces.Values.FirstOrDefault(x => x.BusAddress != null && x.BusAddress.GetHashCode() == key);
            return inputInterface == null ? "" : inputInterface.Name;
        }

        private IEnumerable<Interface> GetAllInterfaces(bool includeTempInterfaces)
        {
            IEnumerable<Interface> all = InputInterfaces.Values.Cast<Interface>().Concat(OutputInterfaces.Values);
            if (includeTempInterfaces)
            {
                all = all.Concat(TempInputInterfaces.Values).Concat(TempOutputInterfaces.Values);
            }
            return all.Where(x => x != null && x.BusAddress != null);
        }

        /// <summary>
        /// True when no interface sits on this bus address (the BusAdres hash). countThis also
        /// counts the interfaces still being created or edited (the temporary lists).
        /// </summary>
        public bool InterfaceFree(int address, bool countThis = true)
        {
            return !GetAllInterfaces(countThis).Any(x => x.BusAddress.GetHashCode() == address);
        }

        /// <summary>
        /// True when the address right after this one is free, for modules that take two.
        /// </summary>
        public bool NextInterfaceFree(int address, bool countThis = true)
        {
            return InterfaceFree(address + 1, countThis);
        }

        /// <summary>
        /// True while the central unit can take one more input or output interface: it holds
        /// fewer than its share of the maximum and one of its busses still has a free address.
        /// </summary>
        public bool InterfaceFree(CentralUnit centralUnit, bool output)
        {
            int max = output ? GetMaxOutputInterfaces() : GetMaxInputInterfaces();
            int perUnit = max / Math.Max(1, Centrales.Count);
            int used = output
                ? OutputInterfaces.Values.Count(x => x.BusAddress != null && x.BusAddress.CentralUnit == centralUnit.Nr)
                : InputInterfaces.Values.Count(x => x.BusAddress != null && x.BusAddress.CentralUnit == centralUnit.Nr);
            return used < perUnit && GetNextIOAdress(centralUnit, output) != null;
        }

        // Output modules take bus addresses 101 to 199 (the forms show them as address - 100),
        // input modules 1 to 99.
        private const int FirstInputBusAddress = 1;
        private const int LastInputBusAddress = 99;
        private const int FirstOutputBusAddress = 101;
        private const int LastOutputBusAddress = 199;

        /// <summary>
        /// The busses of a central unit that take modules, in order: the autobusses the module
        /// editors offer for the unit's type. A type without autobusses uses bus 0.
        /// </summary>
        private static IEnumerable<int> GetModuleBusses(CentralUnit centralUnit)
        {
            return centralUnit.GetAvailableAutobusNumbers()
                .DefaultIfEmpty(0)
                .ToList();
        }

        /// <summary>
        /// The first free input or output bus address on any bus of the central unit that is
        /// followed by extraCount more free addresses (for modules that take several), or null
        /// when no bus has room.
        /// </summary>
        public BusAdres GetNextIOAdress(CentralUnit centralUnit, bool output, int extraCount = 0)
        {
            int first = output ? FirstOutputBusAddress : FirstInputBusAddress;
            int last = output ? LastOutputBusAddress : LastInputBusAddress;
            foreach (int bus in GetModuleBusses(centralUnit))
            {
                for (int address = first; address + extraCount <= last; address++)
                {
                    var candidate = new BusAdres(centralUnit.Nr, bus, address);
                    int hash = candidate.GetHashCode();
                    if (Enumerable.Range(0, extraCount + 1).All(i => InterfaceFree(hash + i)))
                    {
                        return candidate;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The first free input or output bus address on one bus of central unit cen, searching
        /// count addresses from start without leaving the input or output range; null when all
        /// are taken.
        /// </summary>
        public BusAdres GetNextIOAdress(byte cen, bool output, int bus, int start, int count)
        {
            int last = Math.Min(start + count - 1, output ? LastOutputBusAddress : LastInputBusAddress);
            for (int address = start; address <= last; address++)
            {
                var candidate = new BusAdres(cen, bus, address);
                if (InterfaceFree(candidate.GetHashCode()))
                {
                    return candidate;
                }
            }
            return null;
        }

        /// <summary>
        /// The next free bus address after this one on the same bus, within its input or output
        /// range; null when none is left.
        /// </summary>
        public BusAdres GetNextFreeAddress(BusAdres busAdres)
        {
            int last = busAdres.AutobusAddress >= FirstOutputBusAddress ? LastOutputBusAddress : LastInputBusAddress;
            return GetNextIOAdress(busAdres.CentralUnit, busAdres.AutobusAddress >= FirstOutputBusAddress, busAdres.Autobus,
                busAdres.AutobusAddress + 1, last - busAdres.AutobusAddress);
        }

        #endregion

        #region Start addresses of interface blocks

        /// <summary>
        /// Every number inside the blocks (start, start + count - 1) that the interfaces on central
        /// unit cen hold for one kind of part; a block with start or count 0 or below holds none.
        /// </summary>
        private List<int> GetTakenBlocks(int cen, bool includeTempInterfaces, Func<Interface, int> start, Func<Interface, int> count)
        {
            return GetAllInterfaces(includeTempInterfaces)
                .Where(x => x.BusAddress.CentralUnit == cen && start(x) > 0 && count(x) > 0)
                .SelectMany(x => Enumerable.Range(start(x), count(x)))
                .ToList();
        }

        private List<int> GetTakenTempLoads(int cen, Functions function)
        {
            return TempFunctions.Values.Where(x => x.Fnc == (int)function && x.Centrale == cen).Select(x => (int)x.Address.mNr).ToList();
        }

        /// <summary>
        /// The first of count consecutive dimmer numbers on central unit cen that no interface's
        /// dimmer block and no pending dimmer uses, -1 when none is left. includeTempFunctions
        /// also counts the interfaces and functions still being created.
        /// </summary>
        public int GetNextFreeDimmerStart(int count, byte cen, bool includeTempFunctions = true)
        {
            var taken = GetTakenBlocks(cen, includeTempFunctions, x => x.DimStart, x => x.DimCount);
            if (includeTempFunctions)
            {
                taken.AddRange(GetTakenTempLoads(cen, Functions.DIMMER));
            }
            return taken.Distinct().OrderBy(x => x).GetNextStart(GetMaxDimmer(), count, 1)[0];
        }

        private int GetNextFreeBuzzerStart(int count, byte cen)
        {
            var taken = GetTakenBlocks(cen, true, x => x.BuzzerStart, x => x.BuzzerCount);
            taken.AddRange(GetTakenTempLoads(cen, Functions.BUZZER));
            return taken.Distinct().OrderBy(x => x).GetNextStart(short.MaxValue - 1, count, 1)[0];
        }

        private int GetNextFreeAccessControlStart(int count, int cen)
        {
            var taken = GetTakenBlocks(cen, true, x => x.AccessControlStart, x => x.AccessControlCount);
            taken.AddRange(GetTakenTempLoads(cen, Functions.ACCESS_CONTROL));
            return taken.Distinct().OrderBy(x => x).GetNextStart(short.MaxValue - 1, count, 1)[0];
        }

        /// <summary>
        /// Motion detectors of the table and the motion blocks of the interfaces on cen.
        /// </summary>
        private short[] GetNextMotionStart(int count, int cen)
        {
            var taken = GetTakenBlocks(cen, true, x => x.MotionStart, x => x.MotionCount);
            taken.AddRange(MotionDetectors.Values.Where(x => x.Centrale == cen).Select(x => (int)x.Load));
            taken.AddRange(GetTakenTempLoads(cen, Functions.MOTION));
            return taken.Distinct().OrderBy(x => x).GetNextStart(GetMaxMotion(), count, 1);
        }

        /// <summary>
        /// amount consecutive RGB numbers on cen after the RGB dimmers of the table and the RGB
        /// blocks of the interfaces; rgbBlock is the kind's RGB block size, which only tells that
        /// the kind needs one.
        /// </summary>
        private short[] GetNextFreeRgbStart(int rgbBlock, byte cen, int amount)
        {
            var taken = GetTakenBlocks(cen, true, x => x.RgbStart, x => x.RgbCount);
            taken.AddRange(Rgbs.Values.Where(x => x.Centrale == cen).Select(x => (int)x.Load));
            return taken.Distinct().OrderBy(x => x).GetNextStart(GetMaxRGB(), amount, 1);
        }

        private short[] GetNextVentilationStart(int count, int cen)
        {
            return GetNextVentilation(count, (byte)cen, 1);
        }

        #endregion

        #region Audio and licences

        /// <summary>
        /// True while central unit cen holds fewer audio zones than its share of the maximum.
        /// </summary>
        public bool AudioFree(int cen, TTDeviceList<int, TTAudioZone> zones)
        {
            int perUnit = GetMaxAudioZone() / Math.Max(1, Centrales.Count);
            return zones.Values.Count(x => x.Centrale == cen) < perUnit;
        }

        /// <summary>
        /// True when the project holds a valid licence for the interface kind: a licence of the
        /// kind's TDS type that is either an expiring licence not yet past its date, or a signed
        /// one whose signature checks out (CheckActivation).
        /// </summary>
        public bool CheckLicense(int kind)
        {
            var inputInterface = InputInterfaces.Values.Concat(TempInputInterfaces.Values).FirstOrDefault(x => (int)x.Kind == kind)
                                 ?? InputInterface.CreateInputInterface(kind, new BusAdres(1, 0, 0), false);
            string licType = "TDS" + inputInterface.GetTDS();
            return Licenties.Where(x => x.GetLicType() == licType).Any(x =>
            {
                var expiring = x as TTExpireLicense;
                if (expiring != null)
                {
                    return expiring.ExpireDate >= DateTime.Now;
                }
                return x.getSignature() != null && x.CheckActivation();
            });
        }

        #endregion
    }
}
