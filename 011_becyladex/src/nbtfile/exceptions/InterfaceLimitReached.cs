/*
 * Exception carrying a message and the int type of interface involved.
 */
using System;

namespace be.cyladex.nbtfile.exceptions
{
    public class InterfaceLimitReached : Exception
    {
        public int InterfaceType { get; private set; }

        public InterfaceLimitReached(String message, int intefaceType) : base(message)
        {
            this.InterfaceType = intefaceType;
        }
    }
}
