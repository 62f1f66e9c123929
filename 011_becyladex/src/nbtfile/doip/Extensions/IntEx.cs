/*
 * Classifies TDS numbers against fixed lists and unpacks a packed int into a TTAdres.
 */
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class IntEx
    {
        public static bool IsG3TdsNmber(this int tds)
        {
            switch (tds)
            {
                case 10300:
                case 10309:
                    return true;
                default: return false;
            }
        }

        public static bool IsG2TdsNmber(this int tds)
        {
            switch (tds)
            {
                case 10012:
                case 10200:
                case 10009:
                    return true;
                default: return false;
            }
        }
        /// <summary>
        /// Bits 0-15 give load, 16-23 give FNC and 24-31 give centrale; for example, 0x01080005
        /// gives centrale 1, FNC 8, load 5. A load above 0x7FFF comes out negative after the cast
        /// to short.
        /// </summary>
        public static TTAdres ToTTAdres(this int hashCode)
        {
            var load = (short)(hashCode & 0x0000FFFFL);
            var FNC = (byte)((hashCode & 0x00FF0000L) >> 16);
            var centrale = (byte)((hashCode & 0xFF000000L) >> 24);
            return new TTAdres(centrale, FNC, load);
        }
    }
}
