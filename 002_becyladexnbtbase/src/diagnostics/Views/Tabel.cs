/*
 * Holds the diagnostics devices and interfaces in sorted lists keyed by their addresses, and
 * lookups return null when an address is absent. mBussen keeps five bus flags, with only index 4
 * set at construction. Clear empties the devices and the flags but keeps the interfaces. Dispose
 * disposes every device and then marks the table disposed.
 */
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms.diagnostics;
using be.cyladex.nbtbase.doip;

namespace be.cyladex.nbtbase.diagnostics.Views
{
    internal class Tabel
    {
        private SortedList<TTAdres, IDiagDevices> mDevices;
        private SortedList<BusAdres, TTInterface> mInterfaces;
        private bool isDisposed;

        /// <summary>
        /// Five flags, all false except index 4 after construction; Clear resets all five, index 4
        /// included.
        /// </summary>
        internal bool[] mBussen;

        internal Tabel()
        {
            this.mDevices = new SortedList<TTAdres, IDiagDevices>();
            this.mInterfaces = new SortedList<BusAdres, TTInterface>();
            mBussen = new bool[5];
            for (int i = 0; i < 5; i++)
                mBussen[i] = false;
            mBussen[4] = true;
        }

        internal void AddDevice(IDiagDevices dev)
        {
            try
            {
                // A duplicate address makes SortedList.Add throw; the exception is swallowed, so
                // the first device stays registered.
                this.mDevices.Add(dev.Address, dev);
            }
            catch (System.Exception ex)
            {
            }
        }

        internal IDiagDevices GetDevice(byte cen, byte fnc, short ld)
        {
            // Builds a key from the three parts; an absent key gives null rather than the
            // indexer's KeyNotFoundException.
            TTAdres k = new TTAdres(cen, fnc, ld);
            if (!mDevices.ContainsKey(k))
                return null;
            return this.mDevices[k];
        }

        internal IDiagDevices GetDevice(TTAdres adr)
        {
            if (!mDevices.ContainsKey(adr))
                return null;
            return this.mDevices[adr];
        }

        internal void AddInterface(TTInterface interf)
        {
            // Unlike AddDevice, a duplicate interface address throws to the caller.
            this.mInterfaces.Add(interf.mAdres, interf);
        }

        internal TTInterface GetInterface(byte cen, byte bus, byte nr)
        {
            BusAdres k = new BusAdres(cen, bus, nr);
            if (!mInterfaces.ContainsKey(k))
                return null;
            return this.mInterfaces[k];
        }

        internal TTInterface GetInterface(BusAdres adr)
        {
            if (!mInterfaces.ContainsKey(adr))
                return null;
            return this.mInterfaces[adr];
        }

        internal IList<IDiagDevices> GetDevices()
        {
            // Values is a live view ordered by key, so later adds and Clear show through it.
            return this.mDevices.Values;
        }

        internal IList<TTInterface> GetInterfaces()
        {
            return this.mInterfaces.Values;
        }

        internal void Clear()
        {
            mBussen = new bool[5];
            for (int i = 0; i < 5; i++)
                mBussen[i] = false;
            this.mDevices.Clear();
        }

        public bool IsDisposed()
        {
            return isDisposed;
        }


        public void Dispose()
        {
            // Devices are disposed but stay in the list, and isDisposed only records that this
            // ran.
            foreach (IDiagDevices dev in mDevices.Values)
            {
                dev.Dispose();
            }
            isDisposed = true;

        }
    }
}
