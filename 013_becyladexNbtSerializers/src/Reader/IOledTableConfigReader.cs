/*
 * Contract for parsing a configuration string into an OLEDTable and reporting which format version
 * the reader supports.
 */
using be.cyladex.nbtbase.interfaces;
using be.cyladex.oledtable.oledtable;

namespace be.cyladex.NbtSerializers.Reader
{
    public interface IOledTableConfigReader : ILogProvider
    {
        OLEDTable GetOledTable(string configuration);

        int SupportedVersion { get; }
    }
}
