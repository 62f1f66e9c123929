/*
 * Exception that carries a key signature type and a fingerprint server name beside its message.
 * Both are set once in the constructor and can only be read from outside, under the names as
 * spelled here.
 */
using System;

namespace be.cyladex.nbtbase.Classes.Exceptions
{
    public class FingerPrintForKeySignatureNotFoundException : Exception
    {
        public string KeySignatureType { get; private set; }
        public string FingerPrinteServer { get; private set; }
        public FingerPrintForKeySignatureNotFoundException(string message, string keySignatureType, string fingerPrintServer) : base(message)
        {
            KeySignatureType = keySignatureType;
            FingerPrinteServer = fingerPrintServer;
        }
    }

}
