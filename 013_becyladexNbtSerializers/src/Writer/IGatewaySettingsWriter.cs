/*
 * Contract for rendering gateway settings as a string from project metadata, a central unit and
 * the TTAdres passed as openDoipConfigAddress.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip.metadata;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface IGatewaySettingsWriter : ILogProvider
    {
        string GetConfig(NbtMetaData metadata, CentralUnit central, TTAdres openDoipConfigAddress);
    }
}
