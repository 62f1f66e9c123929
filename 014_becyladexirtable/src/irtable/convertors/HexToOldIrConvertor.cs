/*
 * Encodes each burst and pause as one byte under a 255-byte cap. IRCodeCodec.ConvertTimeToCode
 * adjusts each time in place and returns a code, which steers how the next time is handled.
 */
using System;
using System.Collections.Generic;

namespace be.cyladex.irtable.irtable.convertors
{
    internal class HexToOldIrConvertor : HexToIrConvertor
    {
        internal HexToOldIrConvertor() : base(255)
        {
        }

        internal override void AddBytesFromHexSequence(List<byte> bytes, List<int> sequence)
        {
            int prevCode = 0;
            var value = prevCode;
            for (var i = 0; i < sequence.Count; i += 2)
            {
                var burst = sequence[i];
                var pause = sequence[i + 1];
                value = Math.Abs(prevCode);
                // When the previous code's magnitude is 1–127 and this time shifted right by 3
                // exceeds it, that code is subtracted first. Example: prevCode 10 and burst 200
                // (200 >> 3 = 25) give 190.
                if (value > 0 && value < 128 && burst >> 3 > value) burst -= prevCode;
                prevCode = IRCodeCodec.ConvertTimeToCode(ref burst);
                value = Math.Abs(prevCode);
                if (value > 0 && value < 128 && pause >> 3 > value) pause -= prevCode;
                prevCode = IRCodeCodec.ConvertTimeToCode(ref pause);
                // Convert.ToByte throws OverflowException outside 0–255, and the base class
                // reports that as a clipboard failure.
                bytes.Add(Convert.ToByte(burst));
                bytes.Add(Convert.ToByte(pause));
            }
        }
    }
}
