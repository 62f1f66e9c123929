/*
 * Config table of T that also hands out its TTPentusLCD display.
 */
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtfile.doip.interfaces
{
    public interface IPentusInterface<T> : IConfigTable<T>
    {
        TTPentusLCD GetDisplay();
    }
}
