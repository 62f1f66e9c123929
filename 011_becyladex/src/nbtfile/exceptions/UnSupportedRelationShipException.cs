/*
 * Exception whose message, when a source device is given, becomes "<view> <address> <name>
 * <message>"; with a null device it is the message alone. The old function set is accepted but
 * does not appear in the text.
 */
using System;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.old;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile.exceptions
{
    public class UnSupportedRelationShipException : Exception
    {
        public UnSupportedRelationShipException(TTFncSet oldFncSet, TTDevice sourceDevice, Views view, string message) : base(FullMsg(oldFncSet, sourceDevice, view, message))
        {
        }

        private static String FullMsg(TTFncSet oldFncSet, TTDevice sourceDevice, Views view, String message)
        {
            if (sourceDevice != null)
            {
                return view + " " + sourceDevice.Address + " " + sourceDevice.Name + " " + message;
            }
            return message;
        }
    }
}
