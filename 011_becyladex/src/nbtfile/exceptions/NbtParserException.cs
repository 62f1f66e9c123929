/*
 * Carries parser context: file name, a line count, the offending line's text and a Fatal flag, all
 * set only by the constructor, which passes message and inner exception on.
 */
using System;

namespace be.cyladex.nbtfile.exceptions
{
    public class NbtParserException : Exception
    {
        public string FileName { get; private set; }
        public int LineCount { get; private set; }
        public string Line { get; private set; }
        public bool Fatal { get; private set; }

        public NbtParserException(string fileName, int lineCount, string line, bool fatal, string message, Exception origin) : base(message, origin) 
        { 
            FileName = fileName;
            LineCount = lineCount;
            Line = line;
            Fatal = fatal;
        }
    }
}
