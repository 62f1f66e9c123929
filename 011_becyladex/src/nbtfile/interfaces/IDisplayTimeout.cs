/*
 * An addressed item with a settable display timeout and auto display-on function set.
 */
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.interfaces
{
    public interface IDisplayTimeout
    {
        TTAdres Address { get; }
        int DisplayTimeOut { get; set; }
        TTFncSet AutoDisplayOn { get; set; }
    }
}
