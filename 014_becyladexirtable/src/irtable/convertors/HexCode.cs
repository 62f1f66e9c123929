/*
 * Parses space-separated hex words into a learned IR code. Word 0 must be 0, word 1 sets the
 * carrier, and words 2 and 3 give the pair counts of the once part and the repeat part; the pairs
 * follow in that order. The constructor does all the parsing, so every property is set once
 * construction succeeds. Bad input throws InvalidClipBoardDataException, except when there are too
 * few pair words: AddBurstPairsToSequence then fails with an index error.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using be.cyladex.irtable.Exceptions;

namespace be.cyladex.irtable.irtable.convertors
{
    internal class HexCode
    {
        public HexCode(string text)
        {
            var words = ConvertHexStringToShorts(text);
            if (words == null || words.Length < 4)
                throw new InvalidClipBoardDataException("Not enough in the clipboard");
            if (words[0] != 0) throw new InvalidClipBoardDataException("Hex Code must be a learned code");
            // Example: word 1 = 109 gives 1000 / (109 × 0.241246) ≈ 38.0, which falls in the 25–50
            // band and becomes 36. Word 1 = 9 gives ≈ 460.6, which becomes 455.
            var frequency = 1000.0 / (words[1] * 0.241246);
            // Algebraically TimeBase equals words[1] × 0.241246, which is about 26.30 for 109.
            // Every burst and pause word is multiplied by this factor.
            TimeBase = 1000.0 / frequency;
            System.Console.WriteLine("Freq=" + frequency);
            if (frequency > 25 && frequency < 50)
                Frequency = 36; /* 1000.0 / 0.241246 / 28.0 --> 36K signal from the OMNIPLUS */
            else if (frequency > 400 && frequency < 500)
                Frequency = 455; /* 1000.0 / 0.241246 / 9.0 --> 455K signal from the OMNIPLUS */
            else throw new InvalidClipBoardDataException("Frequency not allowed");
            OnceSequenceLength = words[2];
            RepeatSequenceLength = words[3];
            OnceSequence = AddBurstPairsToSequence(words, 4, OnceSequenceLength);
            // The repeat pairs start after the 4 header words plus 2 words per once pair; with 3
            // once pairs they start at index 10.
            RepeatSequence = AddBurstPairsToSequence(words, 4 + OnceSequenceLength * 2, RepeatSequenceLength);
        }

        internal int Frequency { get; private set; }
        internal double TimeBase { get; private set; }
        internal int OnceSequenceLength { get; private set; }
        internal int RepeatSequenceLength { get; private set; }
        internal List<int> OnceSequence { get; private set; }
        internal List<int> RepeatSequence { get; private set; }

        private List<int> AddBurstPairsToSequence(short[] words, int startPosition, int sequenceLength)
        {
            var sequence = new List<int>();
            for (var i = 0; i < sequenceLength * 2; i += 2)
            {
                // The int cast truncates: a word of 10 with TimeBase 26.2958 gives 262.958, stored
                // as 262.
                sequence.Add((int) (words[startPosition + i] * TimeBase));
                sequence.Add((int) (words[startPosition + i + 1] * TimeBase));
            }

            return sequence;
        }

        private short[] ConvertHexStringToShorts(string text)
        {
            try
            {
                // Any token that is not hex ends in the catch, and so does a null text. This
                // includes the empty token that a double space produces. The method then throws
                // the 'No Hex Code' exception.
                var strings = text.Split(' ');
                var shorts = new short[strings.Length];
                for (var i = 0; i < strings.Length; i++)
                    shorts[i] = short.Parse(strings[i], NumberStyles.HexNumber);
                return shorts;
            }
            catch (Exception)
            {
            }

            throw new InvalidClipBoardDataException("No Hex Code in the clipboard");
        }
    }
}
