/*
 * Contract for rendering the infrared codes of a DoipTable as one string.
 */
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface IInfraredCodeWriter : ILogProvider
    {
        string GetConfig(DoipTable table);
    }
}
