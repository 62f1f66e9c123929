/*
 * Finds free load numbers for new functions in a DOIP table. GetNextFunctionAdresses picks a
 * search by function code. Each search gathers the numbers already in use: saved entries, often
 * pending TempFunctions entries with a matching Fnc code, and for some functions the ranges that
 * input and output interfaces reserve. Some searches limit these to one central unit and some do
 * not. The list then goes to the GetNextStart extension with an upper bound, usually the
 * function's maximum plus the start number. GetNextFunctionAdress and AddGUI use the same searches
 * to get one number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.guitable.guitable;

namespace be.cyladex.nbtfile.doip
{
    public partial class DoipTable:INotifyPropertyChanged,INotifyPreviewPropertyChanged
    {
        /// <summary>
        /// Only audio sources on the given central unit block a number, so the same number can be
        /// reused on another central unit.
        /// </summary>
        /// <summary>
        /// Returns countOfAddressesNeeded consecutive free load numbers of a function on a central
        /// unit, searched from startAddress up; a caller takes [0] as the start of a block. Every
        /// element is -1 when no run is left. Functions with their own number range use the
        /// matching search below; any other function takes the first numbers that no device or
        /// interface of that function on that central unit uses (RGB and tunable white also skip
        /// the RGB and TC blocks the unit's interfaces hold).
        /// </summary>
        public short[] GetNextFunctionAdresses(int function, int centralUnitAddress, int countOfAddressesNeeded, bool includeTempFunctions = true, int startAddress = 1)
        {
            // The central unit is narrowed to a byte so it can be compared with the byte central
            // unit values below; a value above 255 wraps, so 257 searches central unit 1.
            var cen = (byte)centralUnitAddress;
            var amount = countOfAddressesNeeded;
            // Process, if/else, fan exhaust, mood, flag, calculation, condition, chart, clock line
            // and interface numbers are searched across all central units; the cases that pass cen
            // search only that unit.
            switch (function)
            {
                case (int)Functions.PROCES: return GetNextProcessStart(amount, startAddress);
                case (int)Functions.IFELSE: return GetNextIfThenElseStart(amount, startAddress);
                case (int)Functions.EXHAUST: return GetNextFanExhaust(amount, startAddress);
                case (int)Functions.GMD: return GetNextGeneralMoodStart(amount, startAddress);
                case (int)Functions.FLAG: return GetNextFlagStart(amount, startAddress);
                case (int)Functions.VENTILATION_CONTROL: return GetNextVentilationEngineStart(amount, cen, startAddress);
                case (int)Functions.FAN: return GetNextVentilation(amount, cen, startAddress);
                // The sensor search gets the bound GetMaxSensor() plus the start; interface sensor
                // ranges on cen count as taken alongside the sensors themselves.
                case (int)Functions.SENSOR: return SensorsTaken(cen, includeTempFunctions).GetNextStart(GetMaxSensor() + startAddress, amount, startAddress);
                case (int)Functions.FAN_COIL: return GetNextFanCoil(amount, cen, startAddress);
                case (int)Functions.CALCULATION: return GetNextCalculationStart(amount, startAddress);
                case (int)Functions.CLC: return GetNextCLCStart(amount, cen, startAddress);
                case (int)Functions.CTC: return GetNextCTCStart(amount, cen, startAddress);
                case (int)Functions.ASTRO_CLOCK: return GetNextAstroClockStart(amount, cen, startAddress);
                case (int)Functions.GUI_TABLE: return GetNextGuiStart(amount, cen, startAddress);
                case (int)Functions.COND: return GetNextConditionStart(amount, startAddress);
                case (int)Functions.CHARTS: return GetNextChartStart(amount, startAddress);
                case (int)Functions.CLKFNC: return GetNextClockLineStart(amount, startAddress);
                // HVAC numbers fans (19), fan coils (22) and a climate gateway's zone sensors (20): a block none of them holds
                case (int)Functions.HVAC: return SensorsTaken(cen, includeTempFunctions).Concat(VentilationTaken(cen)).Concat(FanCoilTaken(cen).Select(x => (int)x))
                        .GetNextStart(Math.Min(GetMaxVent(), GetMaxSensor()) + startAddress, amount, startAddress);
                // Input and output interfaces are numbered from their own Address.mNr lists, with
                // no central unit filter and no pending entries.
                case (int)Functions.IINTERF: return GetNextInputInterfaceStart(amount, startAddress);
                case (int)Functions.OINTERF: return GetNextOutputInterfaceStart(amount, startAddress);
            }
            // Audio sources and other serial devices are matched by their Load and Centrale values
            // rather than by a device or interface address.
            if (function == (int)Functions.func_Audio_Source)
            {
                return GetNextAudioSourceStart(amount, cen, startAddress);
            }
            if (function == (int)Functions.func_Other_Serial_Device)
            {
                return GetNextOtherSerialDeviceStart(amount, cen, startAddress);
            }
            // An entry whose value is neither a TTDevice nor an Interface yields a null address,
            // and the Where drops it; Distinct counts a number shared by several entries once.
            var taken = this.GetFunctionList<object>((Functions)function, includeTempFunctions)
                .Select(x => x.Value is TTDevice device ? device.Address : (x.Value as Interface)?.Address)
                .Where(x => x != null && x.CentralUnit == cen)
                .Select(x => (int)x.mNr)
                .Distinct()
                .ToList();
            // GetTakenBlocks is given selectors for the start and count of the block each
            // interface holds, so RGB and tunable white read different fields through the same
            // helper.
            if (function == (int)Functions.Rgb) taken.AddRange(GetTakenBlocks(cen, includeTempFunctions, x => x.RgbStart, x => x.RgbCount));
            if (function == (int)Functions.Tw) taken.AddRange(GetTakenBlocks(cen, includeTempFunctions, x => x.TcStart, x => x.TcCount));
            // Functions without a range of their own get the bound short.MaxValue - startAddress
            // instead of a maximum plus the start, which is 32766 for the default start of 1.
            return taken.GetNextStart(short.MaxValue - startAddress, amount, startAddress);
        }

        /// <summary>
        /// The first free load number of a function on a central unit (by default central unit 1,
        /// like a new function set), -1 when none is left.
        /// </summary>
        public short GetNextFunctionAdress(int function, int centralUnitAddress = 1)
        {
            // Asks for a single number from 1 with pending functions included, so a function not
            // yet saved still blocks its number.
            return GetNextFunctionAdresses(function, centralUnitAddress, 1)[0];
        }

        private short[] GetNextAudioSourceStart(int amount, byte cen, int startrange)
        {
            var max = GetMaxAudioSource();
            var taken = new List<int>();
            // Only saved audio sources count here (includeTempFunctions is false), and their Load
            // is the number in use.
            taken.AddRange(this.GetFunctionList<TTAudioSource>(Functions.func_Audio_Source, false).Where(x => x.Value.Centrale == cen).Select(x => (int)x.Value.Load));
            // Distinct removes repeated loads before the search; the list is not sorted first.
            return taken.Distinct().ToList().GetNextStart(max + startrange, amount, startrange);
        }

        private short[] GetNextOtherSerialDeviceStart(int amount, byte cen, int startrange)
        {
            var max = GetMaxOhterDevices();
            var taken = new List<int>();
            // As with audio sources, only saved devices on cen count, and their Load is the number
            // in use.
            taken.AddRange(this.GetFunctionList<TTOtherDevice>(Functions.func_Other_Serial_Device, false).Where(x => x.Value.Centrale == cen).Select(x => (int)x.Value.Load));
            return taken.Distinct().ToList().GetNextStart(max + startrange, amount, startrange);
        }

        private short[] GetNextIfThenElseStart(int amount, int startrange)
        {
            var max = GetMaxIfElse();
            // If/else numbers are global: loads of saved if/else functions plus pending temp
            // functions with Fnc 4. Union already drops duplicates, and the result is sorted
            // ascending.
            return IfElseFncs.Values.Select(x => x.Load).Union(TempFunctions.Values.Where(x => x.Fnc == 4).Select(x => x.Address.mNr)).Distinct().OrderBy(x => x).ToList().GetNextStart(max + startrange,amount,startrange);
        }
        private short[] GetNextInputInterfaceStart(int amount, int startrange)
        {
            var max = GetMaxInputInterfaces();
            // Every input interface counts by Address.mNr, on every central unit.
            return InputInterfaces.Values.Select(x => x.Address.mNr).OrderBy(x => x).ToList().GetNextStart(max + startrange, amount, startrange);
        }

        private short[] GetNextOutputInterfaceStart(int amount, int startrange)
        {
            var max = GetMaxOutputInterfaces();
            return OutputInterfaces.Values.Select(x => x.Address.mNr).OrderBy(x => x).ToList().GetNextStart(max + startrange, amount, startrange);
        }

        private short[] GetNextFanExhaust(int amount, int startrange)
        {
            var max = GetMaxFan();
            // Saved exhaust fans plus pending temp functions with Fnc 7, sorted ascending.
            return FanFncs.Values.Select(x => x.Load).Union(TempFunctions.Values.Where(x => x.Fnc == 7).Select(x => x.Address.mNr)).Distinct().OrderBy(x => x).ToList().GetNextStart(max + startrange, amount, startrange);
        }

        private short[] GetNextFanCoil(int amount, byte cen, int startrange)
        {
            // The bound is GetMaxFanCoil() plus the start; fan coils held inside interfaces also
            // count as taken.
            return FanCoilTaken(cen).GetNextStart(GetMaxFanCoil() + startrange, amount, startrange);
        }

        private List<short> FanCoilTaken(byte cen)
        {
            // Saved fan coils on cen and pending Fnc 22 entries on cen, deduplicated and sorted
            // ascending.
            var taken = FanCoilFncs.Values.Where(x => x.Address.CentralUnit == cen).Select(x => x.Load).Union(TempFunctions.Values.Where(x => x.Fnc == 22 && x.Centrale == cen).Select(x => x.Address.mNr)).Distinct().OrderBy(x => x).ToList();
            // Fan coils stored in an interface's mFans also hold a number. They are appended after
            // the sort, so the final list need not be ascending and can repeat a number.
            taken.AddRange(this.InputInterfaces.Values.SelectMany(x => x.mFans.Values).OfType<TTFanCoil>().Where(x => x.Address.CentralUnit == cen ).Select(x => x.Load));
            taken.AddRange(this.OutputInterfaces.Values.SelectMany(x => x.mFans.Values).OfType<TTFanCoil>().Where(x => x.Address.CentralUnit == cen).Select(x => x.Load));
            return taken;
        }

        private short[] GetNextVentilation(int amount, byte cen, int startrange)
        {
            // HVAC reuses this list, so fan numbers and interface fan ranges also block HVAC
            // numbers.
            return VentilationTaken(cen).GetNextStart(GetMaxVent() + startrange, amount, startrange);
        }

        private List<int> VentilationTaken(byte cen)
        {
            // Saved ventilations and pending Fnc 19 entries on cen, converted to int so the
            // interface ranges below can be appended.
            var taken = VentFncs.Values.Where(x => x.Centrale == cen).Select(x => x.Load).Union(TempFunctions.Values.Where(x => x.Fnc == 19 && x.Centrale == cen).Select(x => x.Address.mNr)).Distinct().OrderBy(x => x).Select(x => (int)x).ToList();

            // Each output interface on cen with fans reserves FanStart through
            // FanStart+FanCount-1; for example, FanStart 5 with FanCount 3 adds 5, 6 and 7.
            taken.AddRange(OutputInterfaces.Where(x => x.Value.FanCount > 0).Where(x => x.Value.BusAddress.CentralUnit == cen).SelectMany(x => Enumerable.Range(x.Value.FanStart,x.Value.FanCount)));

            taken.AddRange(InputInterfaces.Where(x => x.Value.FanCount > 0).Where(x => x.Value.BusAddress.CentralUnit == cen).SelectMany(x => Enumerable.Range(x.Value.FanStart, x.Value.FanCount)));

            // Ventilation ranges are chosen by VentilationStart > 0 rather than by count; a
            // VentilationCount of 0 adds nothing, and a negative one makes Enumerable.Range throw
            // ArgumentOutOfRangeException.
            taken.AddRange(InputInterfaces.Where(x => x.Value.VentilationStart > 0).Where(x => x.Value.BusAddress.CentralUnit == cen).SelectMany(x => Enumerable.Range(x.Value.VentilationStart, x.Value.VentilationCount)));

            taken.AddRange(OutputInterfaces.Where(x => x.Value.VentilationStart > 0).Where(x => x.Value.BusAddress.CentralUnit == cen).SelectMany(x => Enumerable.Range(x.Value.VentilationStart, x.Value.VentilationCount)));

            return taken;
        }

        /// <summary>
        /// The sensor numbers GetNextILatch sees as taken: each module's reserved sensor range on
        /// this central unit and the sensors made (the table's, and pending ones when asked).
        /// </summary>
        private IEnumerable<int> SensorsTaken(byte cen, bool includeTempFunctions)
        {
            // Output interfaces are cast to Interface so both kinds share one sequence for Union.
            // Interfaces of kind MInterface are skipped, as are those whose sensor start or count
            // is 0.
            return OutputInterfaces.Values.Select(x => (Interface)x).Union(InputInterfaces.Values)
                .Where(x => x.Kind != Interfaces.MInterface && x.BusAddress.CentralUnit == cen && x.SensStart > 0 && x.SensCount > 0)
                .SelectMany(x => Enumerable.Range(x.SensStart, x.SensCount))
                .Concat(Sensors.Values.Select(x => (int)x.Load))
                .Concat(TempFunctions.Values.Where(x => includeTempFunctions && x.Fnc == 20).Select(x => (int)x.Address.mNr));
        }

        private short[] GetNextProcessStart(int amount, int startrange)
        {
            var max = GetMaxProces();
            // Saved process functions plus pending Fnc 3 entries, on all central units, sorted
            // ascending.
            return Procesfncs.Values.Select(x => x.Load).Union(TempFunctions.Values.Where(x => x.Fnc == 3).Select(x => x.Address.mNr)).Distinct().OrderBy(x => x).ToList().GetNextStart(max + startrange,amount,startrange);
        }

        private short[] GetNextCalculationStart(int amount, int startrange)
        {
            var max = GetMaxCalculation();
            // Saved calculations plus pending Fnc 23 entries, on all central units.
            return Calculations.Values.Select(x => x.Load).Union(TempFunctions.Values.Where(x => x.Fnc == 23).Select(x => x.Address.mNr)).Distinct().OrderBy(x => x).ToList().GetNextStart(max + startrange, amount, startrange);
        }

        private short[] GetNextFlagStart(int amount, int startrange)
        {
            var max = GetMaxFlag();
            // Saved flags plus pending Fnc 15 entries, on all central units.
            return Flags.Values.Select(x => x.Load ).Union(TempFunctions.Values.Where(x => x.Fnc == 15).Select(x => x.Address.mNr)).Distinct().OrderBy(x => x).ToList().GetNextStart(max + startrange,amount,startrange);
        }

        private short[] GetNextChartStart(int amount, int startrange)
        {
            var max = GetMaxChart();
            // Saved charts plus pending Fnc 63 entries.
            return Charts.Values.Select(x => x.Load).Union(TempFunctions.Values.Where(x => x.Fnc == 63).Select(x => x.Address.mNr)).Distinct().OrderBy(x => x).ToList().GetNextStart(max + startrange,amount,startrange);
        }

        private short[] GetNextConditionStart(int amount, int startrange)
        {
            var max = GetMaxCond();
            // Saved conditions plus pending Fnc 60 entries.
            return Conditions.Values.Select(x => x.Load).Union(TempFunctions.Values.Where(x => x.Fnc == 60).Select(x => x.Address.mNr)).Distinct().OrderBy(x => x).ToList().GetNextStart(max + startrange,amount,startrange);
        }

        private short[] GetNextClockLineStart(int amount, int startrange)
        {
            var max = GetMaxClocks();
            // Only saved clock lines count; pending entries do not block a clock line number.
            return ClockLines.Values.Select(x => x.Load).OrderBy(x => x).ToList().GetNextStart(max + startrange,amount,startrange);
        }

        private short[] GetNextCLCStart(int amount,byte cen, int startrange)
        {
            var max = GetMaxCLC();
            // Constant light controls are numbered per central unit: saved ones on cen and pending
            // Fnc 25 entries on cen.
            return ConstantLightControls.Values.Where(x => x.Centrale == cen).Select(x => x.Load).Union(TempFunctions.Values.Where(x=>x.Fnc == 25 && x.Centrale == cen).Select(x => x.Address.mNr)).Distinct().OrderBy(x => x).ToList().GetNextStart(max + startrange,amount,startrange);
        }

        private short[] GetNextVentilationEngineStart(int amount, byte cen, int startrange)
        {
            var max = GetMaxVentilationEngine();
            // Only saved ventilation engines on cen count, read from Address.mNr.
            return VentilationEngines.Values.Where(x => x.Address.CentralUnit == cen).Select(x => x.Address.mNr).OrderBy(x => x).ToList().GetNextStart(max + startrange,amount,startrange);
        }

        /// <summary>
        /// Adds a GUI table under the hash of its address. A new table (load 0) first gets the next
        /// free GUI number on its central unit.
        /// </summary>
        public void AddGUI(DoipGuiTable gui)
        {
            // A load of 0 marks a GUI that has no number yet; a GUI that already has a number
            // keeps it.
            if (gui.Address.mNr == 0)
            {
                // Takes the first free GUI number from 1 on the GUI's own central unit; when the
                // range is full, the -1 result is stored as its number.
                gui.Address.mNr = GetNextGuiStart(1, gui.Address.CentralUnit, 1)[0];
            }
            // Indexer assignment replaces any GUI already stored under the same hash instead of
            // failing, so GUIs whose addresses hash alike overwrite each other.
            Guis[gui.Address.GetHashCode()] = gui;
        }

        private short[] GetNextGuiStart(int amount, byte cen, int startrange)
        {
            var max = GetMaxGui();
            // GUI numbers come only from saved tables on cen; there are no pending GUI entries to
            // include.
            return Guis.Values.Where(x => x.Address.CentralUnit == cen).Select(x => x.Address.mNr).OrderBy(x => x).ToList().GetNextStart(max + startrange, amount, startrange);
        }

        private short[] GetNextCTCStart(int amount, byte cen, int startrange)
        {
            var max = GetMaxCTC();
            // Daylight curves are numbered per central unit: saved ones on cen plus pending Fnc 26
            // entries on cen.
            return DaylightCurves.Values.Where(x => x.Centrale == cen).Select(x => x.Load).Union(TempFunctions.Values.Where(x=>x.Fnc == 26 && x.Centrale == cen).Select(x => x.Address.mNr)).Distinct().OrderBy(x => x).ToList().GetNextStart(max + startrange,amount,startrange);
        }

        private short[] GetNextGeneralMoodStart(int amount, int startrange)
        {
            var max = GetMaxGMD();
            // Saved moods plus pending Fnc 10 entries, on all central units; the extra ToList
            // before Distinct does not change the result.
            return Generalmoods.Values.Select(x => x.Load).Union(TempFunctions.Values.Where(x => x.Fnc == 10).Select(x => x.Address.mNr)).ToList().Distinct().OrderBy(x => x).ToList().GetNextStart(max + startrange,amount,startrange);
        }

        private short[] GetNextAstroClockStart(int amount, byte cen , int startrange)
        {
            // The bound here is one higher than in the other searches: with a GetMaxAstroClock()
            // of 10 and a start of 1, GetNextStart receives 12 instead of 11.
            var max = GetMaxAstroClock() + 1;
            // Only saved astro clocks on cen count, unsorted and without Distinct.
            return AstroClocks.Values.Where(x => x.Centrale == cen).Select(x => x.Load).ToList().GetNextStart(max + startrange,amount,startrange);
        }
    }
}
