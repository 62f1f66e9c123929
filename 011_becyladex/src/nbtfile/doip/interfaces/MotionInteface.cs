/*
 * Exposes a motion detector input button and a bus address.
 */
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.doip.buttons;

namespace be.cyladex.nbtfile.doip.interfaces
{
    public interface MotionInteface
    {
        MotionDetectorButton MotionDectectorInput { get; }
        BusAdres BusAddress { get; }
    }
}
