/*
 * Contract for rendering project info as a string for one central unit, given as a byte, together
 * with a version string.
 */
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface IProjectInfoWriter : ILogProvider
    {
        string GetConfig(DoipTable tabel, byte centralUnit, string verion);
    }
}
