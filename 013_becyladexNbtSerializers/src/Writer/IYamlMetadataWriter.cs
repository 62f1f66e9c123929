/*
 * Contract for rendering YAML metadata text for a named configuration file and tdsNumber. The
 * target is addressed either by a BusAdres or by a TTAdres.
 */
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface IYamlMetadataWriter : ILogProvider
    {
        /// <summary>
        /// additionalFilesNames is optional, and a caller that leaves it out passes null, so
        /// implementations must accept null as well as an empty list.
        /// </summary>
        string GetMetadata(string name, BusAdres busAdres, int tdsNumber, string configFileName, List<string> additionalFilesNames = null);
        string GetMetadata(string name, TTAdres ttAdres, int tdsNumber, string configFileName, List<string> additionalFilesNames = null);
    }
}
