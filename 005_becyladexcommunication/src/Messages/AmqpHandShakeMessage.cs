/*
 * Handshake request tagged "p_handshake": a response routing key at header position 1, then
 * protocol version and TDS number as ordered properties 0 and 1.
 */
using be.cyladex.communication.MessageConverters.Attributes;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.communication.Messages
{
    [DirectAmqpMessageIdentification("p_handshake")]
    public class AmqpHandShakeMessage :AmqpDirectMessageBase
    {
        [HeaderParameterPosition(1)]
        public string RoutingKeyResponse { get; set; }

        [PropertyOrder(0)]
        public string ProtocolVersion { get; set; }

        [PropertyOrder(1)]
        public string TdsNumber { get; set; }
    }
}
