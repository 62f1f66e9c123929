/*
 * Contract for rendering a DoipTable as the gateway configuration string for one CentralUnit.
 */
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface IGatewayConfigWriter : ILogProvider
    {
        string GetConfig(DoipTable tabel, CentralUnit centralUnit);
    }
}
