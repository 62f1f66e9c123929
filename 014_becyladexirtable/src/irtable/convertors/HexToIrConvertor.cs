/*
 * Turns pasted hex text into an IR byte list. HexCode parses the text, and a subclass encodes each
 * burst/pause sequence. This base class joins the once part and up to four repeats under a byte
 * cap set by the subclass, then trims the final pause.
 */
using System;
using System.Collections.Generic;
using be.cyladex.irtable.Exceptions;

namespace be.cyladex.irtable.irtable.convertors
{
    internal abstract class HexToIrConvertor
    {
        private readonly int mMaxCodeLength;

        protected HexToIrConvertor(int maxCodeLength)
        {
            mMaxCodeLength = maxCodeLength;
        }

        internal abstract void AddBytesFromHexSequence(List<byte> bytes, List<int> sequence);

        // The bytes that one burst or pause takes in the code.
        protected virtual int TimeLength => 1;

        public List<byte> GetIRCodeFromHexString(string text)
        {
            var bytes = new List<byte>();
            try
            {
                var hc = new HexCode(text);
                if (hc.OnceSequenceLength > 0) AddBytesFromHexSequence(bytes, hc.OnceSequence);
                // Each repeat is encoded afresh and is appended only while the remaining room
                // strictly exceeds its size. With a cap of 255, a 20-byte once part and 40-byte
                // repeats, all four fit (20→60→100→140→180). Trimming the final pause then leaves
                // 179 bytes.
                for (var i = 0; i < 4; i++)
                    if (hc.RepeatSequenceLength > 0)
                    {
                        var repeat = new List<byte>();
                        AddBytesFromHexSequence(repeat, hc.RepeatSequence);
                        if (mMaxCodeLength - bytes.Count > repeat.Count)
                            bytes.AddRange(repeat);
                    }
                if (bytes.Count < 3)
                    throw new InvalidClipBoardDataException("Code to short");
                // The last time, which is the final pause, is dropped.
                bytes.RemoveRange(bytes.Count - TimeLength, TimeLength);
            }
            catch (InvalidClipBoardDataException)
            {
                throw;
            }
            catch (Exception)
            {
                // Any other failure, such as a missing pair word or a value the encoder rejects,
                // surfaces as this single clipboard exception type.
                throw new InvalidClipBoardDataException("Failed to paste code from the clipboard");
            }


            return bytes;
        }
    }
}
