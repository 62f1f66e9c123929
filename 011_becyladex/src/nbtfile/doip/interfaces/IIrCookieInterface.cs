/*
 * Has a bus address and a serial device, and builds download data from a DoipTable as an int plus
 * a byte list.
 */
using System;
using System.Collections.Generic;
using be.cyladex.nbtbase.doip;
using be.cyladex.irtable.irtable;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile.doip.interfaces
{
    public interface IIrCookieInterface
    {
        BusAdres BusAddress { get; }

        Tuple<int, IList<byte>> GetInterfaceDownloadData(DoipTable tabel);

        TTSerialDevice GetSerialDevice();
    }
}
