/*
 * Exception that bundles a ComErrorReport and a certificate flag with the message and inner
 * exception; the constructor sets both properties once and they stay read-only afterwards.
 */
using System;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.Exceptions
{
    public class TransmitException : Exception
    {
        public ComErrorReport Report { get; private set; }
        public bool IsBecauseOfCertificate { get; private set; }

        public TransmitException(string message, ComErrorReport report, Exception inner, bool isBecauseOfCertificate)
            : base(message, inner)
        {
            Report = report;
            IsBecauseOfCertificate = isBecauseOfCertificate;
        }
    }
}
