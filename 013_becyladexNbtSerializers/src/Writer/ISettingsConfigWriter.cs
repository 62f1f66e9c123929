/*
 * Contract for rendering the settings held in a DoipTable as a configuration string.
 */
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface ISettingsConfigWriter : ILogProvider
    {
        string GetConfig(DoipTable tabel);
    }
}
