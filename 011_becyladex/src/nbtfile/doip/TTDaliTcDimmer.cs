/*
 * Tunable-white DALI dimmer built on the 220 base, with one function set tagged "t" and a Kelvin
 * range. GetOptions, SetOptions and the Get...Kelvin methods use MinimumKelvin as the warm-white
 * value and MaximumKelvin as the cold-white value. Room, icon, both Kelvin values and the
 * daylight-curve flag round-trip as one semicolon-separated NBT options string.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.print.print;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.doip {
    public class TTDaliTcDimmer : TTCDimmerBase {

        public override string NbtType => "1";

        private TTFncSet _daliDimmer = new TTFncSet(2, -1, 1, Actions.SetVal, 100, 0) { NbtType = "t" };
        public TTFncSet DaliDimmer {
            get => _daliDimmer;
            // As at construction, any assigned set is re-tagged "t". A null value is stored
            // unchanged.
            set {
                _daliDimmer = value;
                if (_daliDimmer != null) {
                    _daliDimmer.NbtType = "t";
                }
            }
        }

        public short MinimumKelvin { get; set; }
        public short MaximumKelvin { get; set; }

        public TTDaliTcDimmer(byte cen, short nr, int room, int icon, string name) : base(cen, nr, room, icon, name) {
            _daliDimmer.Centrale = cen;
        }

        public TTDaliTcDimmer(string name, short nr, byte cen) : base(name, nr, cen) {
            _daliDimmer.Centrale = cen;
        }
        public TTDaliTcDimmer(string name, short nr, byte cen, byte fnc, short loadNr, byte loadCnt) : base(name, nr, cen, fnc) {
            _daliDimmer.Centrale = cen;
            DaliDimmer = new TTFncSet(fnc, loadNr, loadCnt) { NbtType = "t" };
        }
        /// <summary>
        /// The five-argument constructor carries only name, number, room and icon. The Kelvin range
        /// and the daylight flag are therefore copied explicitly, and the function set is
        /// deep-cloned.
        /// </summary>
        public override object Clone() {
            return new TTDaliTcDimmer(Centrale, Address.mNr, Room, Icon, string.Copy(Name)) {
                DaliDimmer = DaliDimmer.Clone(),
                MinimumKelvin = MinimumKelvin,
                MaximumKelvin = MaximumKelvin,
                IsDefaultUsedForDayLightCurve = IsDefaultUsedForDayLightCurve
            };
        }

        /// <summary>
        /// Fields are read by position, and a missing trailing field keeps its current value. For
        /// example, "2;5;2700;6500;True" sets room 2, icon 5, 2700 K, 6500 K and the flag. Empty
        /// fields are dropped, which shifts later positions. Unparsable numbers or booleans throw,
        /// and Kelvin values must fit in a short.
        /// </summary>
        public override void DeserializeNbtOptions(DoipTable table, String options) {
            string[] tokens = options.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length != 0) {
                Room = int.Parse(tokens[0]);
            }

            if (tokens.Length > 1) {
                Icon = int.Parse(tokens[1]);
            }

            if (tokens.Length > 2) {
                MinimumKelvin = short.Parse(tokens[2]);
            }

            if (tokens.Length > 3) {
                MaximumKelvin = short.Parse(tokens[3]);
            }

            if (tokens.Length > 4) {
                IsDefaultUsedForDayLightCurve = bool.Parse(tokens[4]);
            }
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets() {
            return new List<TTFncSet>() { DaliDimmer };
        }

        /// <summary>
        /// Outputs and function sets are the same single-set list.
        /// </summary>
        public override IEnumerable<TTFncSet> GetAllOutputs() {
            return GetAllFunctionSets();
        }

        public override TcOptions GetOptions() {
            return new TcOptions(){
                KelvinWarmWhite = MinimumKelvin,
                KelvinColdWhite = MaximumKelvin
            };
        }

        public override short GetWarmWhiteKelvin() {
            return MinimumKelvin;
        }

        public override short GetColdWhiteKelvin() {
            return MaximumKelvin;
        }

        /// <summary>
        /// A null wrapper or a null member leaves the matching value untouched, so a caller can
        /// update just one end of the range.
        /// </summary>
        public override void SetOptions(TcOptions optionsWrapper) {
            if (optionsWrapper == null) {
                return;
            }
            if (optionsWrapper.KelvinWarmWhite.HasValue) {
                MinimumKelvin = optionsWrapper.KelvinWarmWhite.Value;
            }
            if (optionsWrapper.KelvinColdWhite.HasValue) {
                MaximumKelvin = optionsWrapper.KelvinColdWhite.Value;
            }
        }

        /// <summary>
        /// A bool formats as True or False, which bool.Parse accepts, so this string reads back
        /// through DeserializeNbtOptions.
        /// </summary>
        public override string[] GetSerializedNbtOptions() {
            return new[] { $"{Room};{Icon};{MinimumKelvin};{MaximumKelvin};{IsDefaultUsedForDayLightCurve}" };
        }

        /// <summary>
        /// The layout matches the RGB dimmer's printout but uses the localized "TC" label.
        /// </summary>
        public override void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page) {
            ShortNames shortNames = new ShortNames();
            ResourceManager prosoftNames = new ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(ProsoftNames).Assembly);

            string nameTemp = GetDisplayString(true, true, tabel);
            element.AddText(nameTemp, 4, 1);
            element.AddBlankLine(6);

            String[] texts = new String[3] {
                prosoftNames.GetString("TC"),
                shortNames.FncShort[DaliDimmer.mFnc],
                tabel.GetDisplayString(DaliDimmer)
            };

            element.AddText(texts, new int[] { 10, 100, 140 }, 3);
        }
    }
}
