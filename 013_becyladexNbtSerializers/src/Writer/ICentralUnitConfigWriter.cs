/*
 * Contract for rendering a DoipTable as the configuration string of one central unit, chosen by a
 * byte.
 */
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface ICentralUnitConfigWriter : ILogProvider
    {
        string GetConfig(DoipTable tabel, byte centrale);
    }
}
