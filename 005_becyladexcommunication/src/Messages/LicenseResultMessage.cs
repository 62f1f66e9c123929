/*
 * Holds one license response byte, ordered at position 1 rather than 0.
 */
using be.cyladex.communication.MessageConverters.Attributes;

namespace be.cyladex.communication.Messages
{
    public class LicenseResultMessage
    {

        [PropertyOrder(1)]
        public byte LicenceResponse { get; set; }

    }
}
