/*
 * Exception carrying a message, thrown by HexCode and HexToIrConvertor when pasted hex text fails.
 */
using System;

namespace be.cyladex.irtable.Exceptions
{
    public class InvalidClipBoardDataException : Exception
    {
        public InvalidClipBoardDataException(string message)
            : base(message)
        {
        }
    }
}
