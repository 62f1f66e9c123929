/*
 * Public exception that carries only a message and no extra data.
 */
using System;

namespace Cyladex.Doip.Connection.Core.Exceptions
{
    public class DisplayNotFoundException : Exception
    {
        public DisplayNotFoundException(string message) : base(message)
        {
        }
    }
}
