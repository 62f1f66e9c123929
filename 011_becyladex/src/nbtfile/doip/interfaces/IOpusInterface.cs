/*
 * Config table of T that also hands out its TTOpusLCD display.
 */
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile.doip.interfaces
{
    public interface IOpusInterface<T> : IConfigTable<T>
    {
        TTOpusLCD GetDisplay();
    }
}
