/*
 * Keep-alive request tagged "kal"; it holds only a response routing key at header position 1 and
 * does not derive from AmqpDirectMessageBase.
 */
using be.cyladex.communication.MessageConverters.Attributes;

namespace be.cyladex.communication.Messages
{
    [DirectAmqpMessageIdentification("kal")]
    public class AmqpKeepAliveMessage
    {
        [HeaderParameterPosition(1)]
        public string RoutingKeyResponse { get; set; }
    }
}
