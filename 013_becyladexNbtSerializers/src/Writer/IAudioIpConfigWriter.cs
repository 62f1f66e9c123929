/*
 * Contract for rendering a DoipTable as an audio IP configuration string for one central unit,
 * selected by a byte.
 */
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface IAudioIpConfigWriter : ILogProvider
    {
        string GetConfig(DoipTable table, byte centralUnit);
    }
}
