/*
 * Holds one interface entry: a BusAdres built from cen, bus and adr, plus tds, index and name as
 * given.
 */
using be.cyladex.nbtbase.doip;
using System;

namespace be.cyladex.nbtbase.classes {
    public class TTInterface {
        public short mTDS;
        public int mIndex;
        public String mName;
        public BusAdres mAdres;

        public TTInterface(byte cen, int bus, int adr, short tds, int index, String name) {
            mAdres = new BusAdres(cen, bus, adr);
            mTDS = tds;
            mIndex = index;
            mName = name;
        }
    }
}
