/*
 * Contract for producing the main configuration string asynchronously from a DoipTable. It
 * receives the OLED, TFT, IR cookie and Pentus serializations as tasks rather than finished
 * values. The caller can therefore start those first and let GetConfig await them, and a fault in
 * any of them can surface from GetConfig.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.oledtable.oledtable;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface IDoipConfigWriter : ILogProvider
    {
        Task<string> GetConfig(DoipTable tabel, Task<Tuple<IList<SerializedOledTableResult>, string, IList<byte[]>, byte[], IList<OLEDIcon>>> serializedOledTables, Task<IList<SerializedTftConfigResult>> serializedTftTables, Task<IList<SerializedIrCookieBinaryResult>> serializedIrCookieResult, Task<IList<SerializedPentusConfigResult>> serializedPentusTables);
    }
}
