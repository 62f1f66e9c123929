/*
 * Abstract base for RGB dimmers at function code 217, fixing hashing, lookup keys, sorting and
 * outputs. Subclasses supply the function sets, options serialization, central-unit updates and
 * printing.
 */
using System;
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.print.print;

namespace be.cyladex.nbtfile.doip {
    public abstract class TTRGBDimmerBase : TTScreenDevice, ICloneable, IPrintable, INbtOptionsSerializable {

        public abstract string NbtType { get; }

        public int RequiredPages {
            get {
                return 1;
            }
        }

        protected TTRGBDimmerBase(byte cen, short nr, int room, int icon, string name) : base(name, new TTAdres(cen, 217, nr), room, icon) {
        }

        public TTRGBDimmerBase(string name, short nr, byte cen) : base(name, new TTAdres(cen, 217, nr), 0, 0) {
        }

        public TTRGBDimmerBase(string name, short nr, byte cen, byte fnc) : base(name, new TTAdres(cen, 217, nr), 0, 0) {
        }

        public abstract void Print(PrintElement element, DoipTable tabel, int key, bool Extended, int pageNumber);

        public abstract void UpdateCentralUnitAdress(byte centralUnit);

        public abstract string[] GetSerializedNbtOptions();

        public abstract void DeserializeNbtOptions(DoipTable table, string options);

        /// <summary>
        /// Uses the same bit layout as GenerateLookUpKey, built from the device's own unit,
        /// function and load.
        /// </summary>
        public override int GetHashCode() {
            return Centrale << 24 | Fnc << 16 | Load;
        }

        /// <summary>
        /// For example, unit 1 and load 4 give 16777216 + 14221312 + 4 = 30998532.
        /// </summary>
        public static int GenerateLookUpKey(byte centralUnit, int load) {
            return centralUnit << 24 | 217 << 16 | load;
        }

        /// <summary>
        /// The key argument is not read; room, icon and the given unit go into the sort item.
        /// </summary>
        public override SortItem GetSortItem(int key, int cen) {
            return new SortItem(Address.mFnc, Address.mNr, Room, Icon, cen);
        }

        /// <summary>
        /// Outputs are whatever function sets the subclass returns.
        /// </summary>
        public override IEnumerable<TTFncSet> GetAllOutputs() {
            return GetAllFunctionSets();
        }
    }
}
