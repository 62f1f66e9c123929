using System.Collections.Generic;

namespace be.cyladex.nbtbase.classes {

    /// <summary>
    /// Fletcher-style checksum over a byte list, with both 16-bit sums packed into one int.
    /// </summary>
    public class TTHash {
        /// <summary>
        /// Calculates the hash code for a .tpr chunk
        /// </summary>
        public static int CalcFletcher(List<byte> bytes) {
            //https://en.wikipedia.org/wiki/Fletcher's_checksum
            // in case this breaks: https://en.wikipedia.org/wiki/Modular_addition#Efficient_implementation

            uint sum1 = 0xffff, sum2 = 0xffff;
            int length = bytes.Count;
            int i = 0;

            // https://en.wikipedia.org/wiki/Fletcher%27s_checksum#Implementation Source
            while (length > 0) {
                // Blocks of at most 360 bytes are added between reductions so sum2 cannot overflow
                // a uint.
                int tLen = length > 360 ? 360 : length;
                length -= tLen;
                do {
                    sum1 += bytes[i];
                    i++;
                    sum2 += sum1;
                    tLen--;
                } while (tLen > 0);
                // Folds the carry back into the low 16 bits, so 0x1_0002 becomes 0x0003.
                sum1 = (sum1 & 0xffff) + (sum1 >> 16);
                sum2 = (sum2 & 0xffff) + (sum2 >> 16);
            }

            /* Second reduction step to reduce sums to 16 bits */
            sum1 = (sum1 & 0xffff) + (sum1 >> 16);
            sum2 = (sum2 & 0xffff) + (sum2 >> 16);
            // sum2 fills the high half and sum1 the low half; a top bit set in sum2 gives a
            // negative int.
            return (int)(sum2 << 16 | sum1);
        }
    }

}
