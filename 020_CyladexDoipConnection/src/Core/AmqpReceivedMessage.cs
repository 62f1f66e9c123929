/*
 * Plain mutable holder for a message received over AMQP, carrying routing and exchange details,
 * message properties, headers as string pairs and the body as raw bytes.
 */
using RabbitMQ.Client.Events;
using System.Collections.Generic;

namespace Cyladex.Doip.Connection.Core
{
    public class AmqpReceivedMessage
    {
        public string RoutingKey { get; set; }

        public string ExchangeOrigin { get; set; }

        public string MessageId { get; set; }

        public string CorrelationId { get; set; }

        public string ContentType { get; set; }

        public string EncodingType { get; set; }

        public string MessageType { get; set; }

        public IDictionary<string, string> Headers { get; set; }

        public byte[] Body { get; set; }

        /// <summary>
        /// Keeps the RabbitMQ client's delivery event args beside the fields copied from them.
        /// </summary>
        public BasicDeliverEventArgs Original { get; set; }
    }
}
