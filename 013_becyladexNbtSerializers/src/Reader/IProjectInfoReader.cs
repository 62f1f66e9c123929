/*
 * Contract for reading project info from a configuration string as a string-to-string map, and for
 * reporting the supported format version.
 */
using be.cyladex.nbtbase.interfaces;
using System.Collections.Generic;

namespace be.cyladex.NbtSerializers.Reader
{
    public interface IProjectInfoReader : ILogProvider
    {
        IDictionary<string, string> GetProjectInfo(string configuration);
        int SupportedVersion { get; }
    }
}
