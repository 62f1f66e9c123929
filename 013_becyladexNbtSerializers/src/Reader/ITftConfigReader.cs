/*
 * Contract for parsing a configuration string into a TftTable, with logging provided through
 * ILogProvider.
 */
using be.cyladex.aurustft.table;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.NbtSerializers.Reader
{
    public interface ITftConfigReader : ILogProvider
    {
        TftTable GetTftTable(string configuration);
    }
}
