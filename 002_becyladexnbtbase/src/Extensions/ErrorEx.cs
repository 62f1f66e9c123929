/*
 * Maps a protocol Error value onto the Errors enum by comparing its integer code against a fixed
 * list. Most listed codes keep their number. Codes 114 to 120 move up by 16 to 130 to 136, 113
 * becomes 128, and 253 becomes 254, so 253 and 254 both end as 254. Any unlisted code, including
 * 0, falls through to 65535.
 */
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Extensions
{
    public static class ErrorEx
    {
        public static Errors ToErrors(this Error error)
        {
            // Checks run top to bottom and return on the first match; since each tests a different
            // code, their order does not change the result.
            if ((int)error == 113)
            {
                return (Errors)128;
            }

            if ((int)error == 111)
            {
                return (Errors)111;
            }

            if ((int)error == 250)
            {
                return (Errors)250;
            }
            if ((int)error == 251)
            {
                return (Errors)251;
            }
            if ((int)error == 252)
            {
                return (Errors)252;
            }
            if ((int)error == 253)
            {
                return (Errors)254;
            }
            if ((int)error == 6)
            {
                return (Errors)6;
            }
            if ((int)error == 9)
            {
                return (Errors)9;
            }
            if ((int)error == 5)
            {
                return (Errors)5;
            }
            if ((int)error == 8)
            {
                return (Errors)8;
            }
            if ((int)error == 7)
            {
                return (Errors)7;
            }
            if ((int)error == 115)
            {
                return (Errors)131;
            }
            if ((int)error == 114)
            {
                return (Errors)130;
            }
            if ((int)error == 116)
            {
                return (Errors)132;
            }
            if ((int)error == 117)
            {
                return (Errors)133;
            }
            if ((int)error == 118)
            {
                return (Errors)134;
            }
            if ((int)error == 119)
            {
                return (Errors)135;
            }
            if ((int)error == 120)
            {
                return (Errors)136;
            }
            if ((int)error == 254)
            {
                return (Errors)254;
            }
            if ((int)error == 126)
            {
                return (Errors)126;
            }
            // Fallback for every unmatched code, e.g. 0 or 112; TTAnaInput casts the result to
            // byte, which turns 65535 into 255.
            return (Errors)65535;
        }
    }
}
