/*
 * Contract for serializing a DoipTable's OLED interfaces under an artifact mode. The result is a
 * five-part tuple: per-table results, a string, a list of byte arrays, a single byte array and the
 * OLED icons.
 */
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.oledtable.oledtable;
using System.Collections.Generic;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface IAurusOledTableWriter : ILogProvider
    {
        System.Tuple<IList<SerializedOledTableResult>, string, IList<byte[]>, byte[], IList<OLEDIcon>> GetSerializedOledInterfaces(DoipTable tabel, ArtifactMode mode);
    }
}
