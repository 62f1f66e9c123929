/*
 * A device whose power phase can be both read and set.
 */
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtfile.doip.interfaces
{
    public interface IPowerPhaseDevice
    {
        PowerPhase PowerPhase { get; set; }
    }
}
