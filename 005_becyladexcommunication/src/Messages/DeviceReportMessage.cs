/*
 * Report carrying one ordered state byte.
 */
using be.cyladex.communication.MessageConverters.Attributes;

namespace be.cyladex.communication.Messages
{
    public class DeviceReportMessage
    {
        [PropertyOrder(0)]
        public byte State { get; set; }
    }
}
