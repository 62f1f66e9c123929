/*
 * Contract for rendering the licenses of a DoipTable as a configuration string.
 */
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface ILicenseConfigWriter : ILogProvider
    {
        string GetConfig(DoipTable tabel);
    }
}
