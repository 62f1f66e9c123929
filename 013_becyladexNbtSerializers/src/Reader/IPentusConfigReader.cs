/*
 * Contract for parsing a configuration string into a PentusTable. The alias fixes that name to the
 * pentus namespace, so it cannot be resolved ambiguously among the imported namespaces.
 */
using be.cyladex.nbtbase.interfaces;
using be.cyladex.oledtable.oledtable;
using be.cyladex.pentus;

namespace be.cyladex.NbtSerializers.Reader
{
    using PentusTable = be.cyladex.pentus.PentusTable;

    public interface IPentusConfigReader : ILogProvider
    {
        PentusTable GetPentusTable(string configuration);
    }
}
