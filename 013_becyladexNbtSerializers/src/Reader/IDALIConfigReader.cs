/*
 * Contract for parsing a configuration string into a DaliTable and reporting which format version
 * the reader handles.
 */
using be.cyladex.dalitable.dalitable;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.NbtSerializers.Reader
{
    public interface IDaliConfigReader : ILogProvider
    {
        DaliTable GetDaliTable(string configuration);

        int SupportedVersion { get; }
    }
}
