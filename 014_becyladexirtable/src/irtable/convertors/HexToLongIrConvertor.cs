/*
 * Encodes each burst and pause as a short counted in tenths, through
 * NumberHelper.ShortToByteArray, under a 4000-byte cap. TimeLength 2 makes the base class drop the
 * two bytes of the final pause.
 */
using System;
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.irtable.irtable.convertors
{
    internal class HexToLongIrConvertor : HexToIrConvertor
    {
        internal HexToLongIrConvertor() : base(4000)
        {
        }

        protected override int TimeLength => 2;

        internal override void AddBytesFromHexSequence(List<byte> bytes, List<int> sequence)
        {
            for (var i = 0; i < sequence.Count; i += 2)
            {
                // Example: 1234 becomes 123.4, which rounds to 123. Ties round to even, so 125
                // gives 12.5 and rounds to 12.
                var burst = sequence[i]/10.0;
                var pause = sequence[i + 1]/10.0;
                bytes.AddRange(NumberHelper.ShortToByteArray((short) Math.Round(burst,0)));
                bytes.AddRange(NumberHelper.ShortToByteArray((short) Math.Round(pause,0)));
            }
        }
    }
}
