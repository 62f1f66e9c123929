/*
 * Compares an address with a TTAdres built from the LcdInfo's mKey, using TTAdres.Equals.
 */
using System;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class TTAdresEx
    {
        public static bool IsEquals(this TTAdres adress, LcdInfo lcdInfo)
        {
            return adress.Equals(new TTAdres(lcdInfo.mKey));
        }
    }
}
