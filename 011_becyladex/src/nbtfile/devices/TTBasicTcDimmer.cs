/*
 * Represents a tunable-white dimmer made of two function sets, one for warm white and one for cold
 * white, each paired with a Kelvin value. The property setters tag an assigned set with NbtType
 * "w" or "c" and raise a change notification only when the value actually changes. Options are
 * stored as one semicolon-separated string: room, icon, warm Kelvin, cold Kelvin and the
 * daylight-curve flag. GetSerializedNbtOptions writes that string and DeserializeNbtOptions reads
 * it back; TcOptions carries just the two Kelvin values through GetOptions and SetOptions. Print
 * writes the display name followed by one line per channel.
 */
using System.Collections.Generic;
using System.Resources;

using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.print.print;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.devices
{
    public class TTBasicTcDimmer : TTCDimmerBase
    {
        /// <summary>
        /// Default channels already carry their type tag; the constructors then set their central
        /// unit.
        /// </summary>
        private TTFncSet _warmWhite = new TTFncSet(2, -1, 1, Actions.SELECT, 0, 0) { NbtType = "w" };
        private TTFncSet _coldWhite = new TTFncSet(2, -1, 1, Actions.SELECT, 0, 0) { NbtType = "c" };

        private short _kelvinWarmWhite;
        private short _kelvinColdWhite;

        public override string NbtType { get => "2"; }

        public TTFncSet WarmWhite
        {
            get => _warmWhite;
            set
            {
                // Assigning the same instance again skips both retagging and the change event.
                if (ReferenceEquals(_warmWhite, value))
                {
                    return;
                }

                _warmWhite = value;
                // Null is accepted and stored as is, so GetAllFunctionSets can then return a null
                // entry.
                if (!ReferenceEquals(_warmWhite, null))
                {
                    _warmWhite.NbtType = "w";
                }

                OnPropertyChanged(nameof(WarmWhite));
            }
        }
        public TTFncSet ColdWhite
        {
            get => _coldWhite;
            set
            {
                if (ReferenceEquals(_coldWhite, value))
                {
                    return;
                }

                _coldWhite = value;
                if (!ReferenceEquals(_coldWhite, null))
                {
                    _coldWhite.NbtType = "c";
                }

                OnPropertyChanged(nameof(ColdWhite));
            }
        }

        public short KelvinWarmWhite
        {
            get => _kelvinWarmWhite;
            set
            {
                // Equal values return early, so no change event fires.
                if (_kelvinWarmWhite == value)
                {
                    return;
                }

                _kelvinWarmWhite = value;
                OnPropertyChanged(nameof(KelvinWarmWhite));
            }
        }
        public short KelvinColdWhite
        {
            get => _kelvinColdWhite;
            set
            {
                if (_kelvinColdWhite == value)
                {
                    return;
                }

                _kelvinColdWhite = value;
                OnPropertyChanged(nameof(KelvinColdWhite));
            }
        }

        public TTBasicTcDimmer(byte cen, short nr, int room, int icon, string name): base(cen, nr, room, icon, name)
        {
            _warmWhite.Centrale = cen;
            _coldWhite.Centrale = cen;
        }

        public TTBasicTcDimmer(string name, short nr, byte cen): base(name, nr, cen)
        {
            _warmWhite.Centrale = cen;
            _coldWhite.Centrale = cen;
        }

        public TTBasicTcDimmer(string name, short nr, byte cen, byte fncWw, byte loadNrWw, byte loadCntWw, byte fncCw, byte loadNrCw, byte loadCntCw) : base(name, nr, cen)
        {
            _warmWhite.Centrale = cen;
            _coldWhite.Centrale = cen;
            // Assigning through the setters replaces the default sets and raises change
            // notifications for both channels.
            WarmWhite = new TTFncSet(fncWw, loadNrWw, loadCntWw) {NbtType = "w"};
            ColdWhite = new TTFncSet(fncCw, loadNrCw, loadCntCw) {NbtType = "c"};
        }

        public override object Clone()
        {
            // Copies name, room and icon through the constructor and deep-copies both channels. It
            // throws if either channel is null.
            return new TTBasicTcDimmer(Centrale, Address.mNr, Room, Icon, string.Copy(Name))
            {
                WarmWhite = WarmWhite.Clone(),
                ColdWhite = ColdWhite.Clone(),
                KelvinColdWhite = KelvinColdWhite,
                KelvinWarmWhite = KelvinWarmWhite,
                IsDefaultUsedForDayLightCurve = IsDefaultUsedForDayLightCurve
            };
        }

        public override void DeserializeNbtOptions(DoipTable table, string options)
        {
            // RemoveEmptyEntries drops blank fields, which shifts later values forward: "5;;2700"
            // yields ["5", "2700"], so 2700 lands in Icon. For "3;12;2700;6500;True", Room becomes
            // 3, Icon 12, warm 2700, cold 6500 and the flag true.
            var arr = options.Split(new[] {';'}, System.StringSplitOptions.RemoveEmptyEntries);
            // Each field is applied only if it is present, so missing trailing fields leave
            // current values unchanged. A non-numeric field throws a FormatException from Parse.
            if (arr.Length > 0) Room = int.Parse(arr[0]);
            if (arr.Length > 1) Icon = int.Parse(arr[1]);
            if (arr.Length > 2) KelvinWarmWhite = short.Parse(arr[2]);
            if (arr.Length > 3) KelvinColdWhite = short.Parse(arr[3]);
            if (arr.Length > 4) IsDefaultUsedForDayLightCurve = bool.Parse(arr[4]);
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            // Warm white is always first and cold white second.
            return new List<TTFncSet> { WarmWhite, ColdWhite };
        }

        public override IEnumerable<TTFncSet> GetAllOutputs()
        {
            return GetAllFunctionSets();
        }

        public override TcOptions GetOptions()
        {
            return new TcOptions
            {
                KelvinWarmWhite = KelvinWarmWhite,
                KelvinColdWhite = KelvinColdWhite
            };
        }

        public override short GetWarmWhiteKelvin()
        {
            return KelvinWarmWhite;
        }

        public override short GetColdWhiteKelvin()
        {
            return KelvinColdWhite;
        }

        public override void SetOptions(TcOptions optionsWrapper)
        {
            // Only Kelvin values that the wrapper actually carries are applied; a null wrapper
            // changes nothing.
            if (optionsWrapper == null) return;
            if (optionsWrapper.KelvinWarmWhite.HasValue)  KelvinWarmWhite = optionsWrapper.KelvinWarmWhite.Value;     
            if (optionsWrapper.KelvinColdWhite.HasValue) KelvinColdWhite = optionsWrapper.KelvinColdWhite.Value;
        }

        public override string[] GetSerializedNbtOptions()
        {
            // Returns a single entry in the same field order DeserializeNbtOptions expects. The
            // bool is written as "True" or "False", which bool.Parse accepts.
            return new[] { $"{Room};{Icon};{KelvinWarmWhite};{KelvinColdWhite};{IsDefaultUsedForDayLightCurve}" };
        }

        public override void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {
            var nbtNames =  new ShortNames();
            var rm = new ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(ProsoftNames).Assembly);

            string name = GetDisplayString(true, true, tabel);
            element.AddText(name, 4, 1);
            element.AddBlankLine(6);

            // Three columns at offsets 10, 100 and 140 hold the localized label, the short
            // function name looked up by mFnc, and the table's display string for the set.
            element.AddText(new string[] {rm.GetString("Warm white"), nbtNames.FncShort[WarmWhite.mFnc], tabel.GetDisplayString(WarmWhite)}, new int[] { 10, 100, 140 }, 3);
            element.AddText(new string[] {rm.GetString("Cold white"), nbtNames.FncShort[ColdWhite.mFnc], tabel.GetDisplayString(ColdWhite)}, new int[] { 10, 100, 140 }, 3);
        }
    }
}
