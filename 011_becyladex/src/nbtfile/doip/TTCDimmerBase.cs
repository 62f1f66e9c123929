/*
 * Abstract base for tunable-white dimmers whose address uses function code 220. Subclasses supply
 * the function sets, the NBT type tag, the Kelvin options, options serialization and printing.
 * This class fixes sorting, lookup keys and the daylight-curve flag. TcOptions carries optional
 * warm and cold Kelvin values between GetOptions and SetOptions.
 */
using System;
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.print.print;

namespace be.cyladex.nbtfile.doip {
    public abstract class TTCDimmerBase : TTScreenDevice, ICloneable, IPrintable, INbtOptionsSerializable {

        private bool _isDefaultUsedForDayLightCurve;

        public abstract string NbtType { get; }

        public int RequiredPages {
            get {
                return 1;
            }
        }

        public bool IsDefaultUsedForDayLightCurve {
            get { return _isDefaultUsedForDayLightCurve; }
            // The change notification fires only when the value actually changes, so assigning the
            // same value again raises no event.
            set {
                if (_isDefaultUsedForDayLightCurve == value) {
                    return;
                }
                _isDefaultUsedForDayLightCurve = value;
                OnPropertyChanged("IsDefaultUsedForDayLightCurve");
            }
        }

        public TTCDimmerBase(byte cen, short nr, int room, int icon, string name) : base(name, new TTAdres(cen, 220, nr), room, icon) {
        }

        public TTCDimmerBase(string name, short nr, byte cen) : base(name, new TTAdres(cen, 220, nr), 0, 0) {
        }

        public TTCDimmerBase(string name, short nr, byte cen, byte fnc) : base(name, new TTAdres(cen, 220, nr), 0, 0) {
        }

        public abstract override object Clone();

        public abstract void DeserializeNbtOptions(DoipTable table, string options);

        public abstract override IEnumerable<TTFncSet> GetAllFunctionSets();

        public abstract TcOptions GetOptions();

        public abstract string[] GetSerializedNbtOptions();

        public abstract void SetOptions(TcOptions optionsWrapper);

        public abstract short GetWarmWhiteKelvin();

        public abstract short GetColdWhiteKelvin();

        public abstract void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page);

        /// <summary>
        /// The key argument is not read. The sort item is built from the address function and
        /// number, the room, the icon and the given central unit.
        /// </summary>
        public override SortItem GetSortItem(int key, int cen) {
            return new SortItem(Address.mFnc, Address.mNr, Room, Icon, cen);
        }

        public override bool CanUseCoupledOledButtons(Actions act, bool shortFunction) {
            return true;
        }

        /// <summary>
        /// Central unit goes in bits 24 and up, 220 in bits 16 to 23 and the load below. For
        /// example, unit 1 and load 5 give 16777216 + 14417920 + 5 = 31195141. A load of 65536 or
        /// more would spill into the function bits.
        /// </summary>
        public static int GenerateLookUpKey(byte centralUnit, int load) {
            return centralUnit << 24 | 220 << 16 | load;
        }

        public override bool ShowCentralDisplayText() {
            return true;
        }

        /// <summary>
        /// Both values are nullable, so a caller can pass only one and SetOptions can leave the
        /// other unchanged.
        /// </summary>
        public class TcOptions {
            public short? KelvinWarmWhite { get; set; }
            public short? KelvinColdWhite { get; set; }
        }
    }
}
