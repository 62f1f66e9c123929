/*
 * PID controller speed modes with implicit values: Normal 0, Slow 1, Fast 2.
 */
namespace be.cyladex.nbtfile.doip
{
    public enum PIDMode
    {
        Normal,
        Slow,
        Fast
    }
}
