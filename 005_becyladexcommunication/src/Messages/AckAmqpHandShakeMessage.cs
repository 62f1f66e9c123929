/*
 * Handshake acknowledgement tagged "ackhandshake": two ids at header positions 1 and 2, and the
 * protocol version as ordered property 0.
 */
using be.cyladex.communication.MessageConverters.Attributes;

namespace be.cyladex.communication.Messages {
	[DirectAmqpMessageIdentification("ackhandshake")]
    public sealed class AckAmqpHandShakeMessage : AmqpDirectMessageBase {
        

        [HeaderParameterPosition(1)]
        public string InstallationId { get; set; }

        [HeaderParameterPosition(2)]
        public string CentralUnitId { get; set; }

        [PropertyOrder(0)]
        public string ProtocolVersion {
            get;
            set;
        }
    }
}
