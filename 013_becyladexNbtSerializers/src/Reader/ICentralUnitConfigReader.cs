using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.Reader
{
    /// <summary>
    /// Reads the central units of a project from the central-unit configuration text.
    /// </summary>
    public interface ICentralUnitConfigReader : IDoipConfigReader<CentralUnit>
    {
    }
}
