/*
 * Internal exception type with no message or data of its own.
 */
using System;

namespace be.cyladex.nbtfile.exceptions
{
    class ScreenFileCreateException : Exception
    {
        public ScreenFileCreateException()
        {
        }
    }
}
