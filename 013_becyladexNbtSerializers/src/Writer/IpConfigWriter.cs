/*
 * Contract for turning a DoipTable into a list of configuration results for one central unit,
 * chosen by a byte.
 */
using System.Collections.Generic;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface IpConfigWriter : ILogProvider
    {
        IList<SerializedConfigResult> GetConfigs(DoipTable table, byte centralUnit);
    }
}
