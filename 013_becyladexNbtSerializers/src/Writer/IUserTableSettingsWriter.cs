/*
 * Contract for rendering the user-table settings string of one central unit from the project
 * metadata.
 */
using be.cyladex.nbtbase.doip.metadata;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface IUserTableSettingsWriter : ILogProvider
    {
        string GetConfig(NbtMetaData metadata, CentralUnit central);
    }
}
