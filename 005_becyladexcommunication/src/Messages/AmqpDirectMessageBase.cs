/*
 * Base for direct AMQP messages, holding header strings and a raw body as string arrays.
 */
using be.cyladex.communication.MessageConverters.Attributes;

namespace be.cyladex.communication.Messages {
    public abstract class AmqpDirectMessageBase {
        public string[] Headers { get; set; }
        public string[] RawBoy { get; set; }
    }
}
