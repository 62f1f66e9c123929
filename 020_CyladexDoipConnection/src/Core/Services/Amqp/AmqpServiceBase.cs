/*
 * Base class for the AMQP client services: it turns a protobuf request into one published AMQP
 * message. Each send builds gRPC Metadata with an endpoint path and authorization from the token
 * supplier, and fetches a channel from the connection supplier. It copies the metadata into
 * message headers, together with the reply queue, the optional correlation id and the content
 * type, then publishes the serialized bytes to the outgoing exchange. The suppliers are called on
 * every send, so the channel and reply queue are whatever they return at that moment. The routing
 * key comes either from a device address or from the caller.
 */
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf;
using Grpc.Core;
using RabbitMQ.Client;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyladex.Doip.Connection.Extensions;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    abstract class AmqpServiceBase : ServiceBase
    {
        /// <summary>
        /// Sentinel address: a caller that passes this instance publishes on the bare protocol
        /// routing key, with no device suffix.
        /// </summary>
        protected static DeviceAddress Empty = new DeviceAddress();

        protected readonly Func<IModel> _connection;
        protected readonly Func<string> _queueNameSupplier;
        private readonly string _amqpExchangeSend;
        private readonly string _routingKeyDoipProtocol;

        public AmqpServiceBase(string outExchange, string routingKeyDoipProtocol, Func<IModel> connection, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<string> queueNameSupplier, Func<RetryPolicy> retryPolicy) : base(tokenSupplier, retryPolicy)
        {
            _connection = connection;
            _amqpExchangeSend = outExchange;
            _routingKeyDoipProtocol = routingKeyDoipProtocol;
            _queueNameSupplier = queueNameSupplier;
        }

        public async Task<Metadata> SendMessageAsync(IMessage message, string serviceName, string methodeResource, DeviceAddress address, string correlationId = null, bool partOfStream = false, bool includeJwtTokenId = false)
        {
            // Every "Async" in the method name is removed, so "PortaService" with "ListenAsync"
            // gives "/PortaService/Listen". The token is fetched with CancellationToken.None, so
            // this wait cannot be cancelled.
            var metaData = await MetaDataEx.CreateMetaData().AddEndpoint("/" + serviceName + "/" + methodeResource.Replace("Async", "")).AddAuthorization(_tokenSupplier, CancellationToken.None, includeJwtTokenId);
            var model = _connection();
            var routingKey = _routingKeyDoipProtocol;
            // The suffix is appended to the prefix with no separator added. With ComponentType 3,
            // CentralUnitNumber 1 and Load 7, the routing key is the prefix followed by "3.1.7",
            // so the configured prefix must carry its own trailing separator.
            if (address != Empty) routingKey = $"{_routingKeyDoipProtocol}{address.ComponentType}.{address.CentralUnitNumber}.{address.Load}";
            var requestProperties = ToBasicProperties(metaData, model, correlationId, partOfStream, "application/protobuf", null);
            model.BasicPublish(_amqpExchangeSend, routingKey, requestProperties, ToBytes(message));
            return metaData;
        }

        /// <summary>
        /// This overload uses the caller's routing key exactly as given and never looks at an
        /// address.
        /// </summary>
        public async Task<Metadata> SendMessageAsync(IMessage message, string serviceName, string methodeResource, string routingKey, string correlationId = null, bool partOfStream = false, bool includeJwtTokenId = false)
        {
            var metaData = await MetaDataEx.CreateMetaData().AddEndpoint("/" + serviceName + "/" + methodeResource.Replace("Async", "")).AddAuthorization(_tokenSupplier, CancellationToken.None, includeJwtTokenId);
            var model = _connection();
            var requestProperties = ToBasicProperties(metaData, model, correlationId, partOfStream, "application/protobuf", null);
            model.BasicPublish(_amqpExchangeSend, routingKey, requestProperties, ToBytes(message));
            return metaData;
        }

        /// <summary>
        /// Headers start empty and are filled with Dictionary.Add. A metadata key that appears
        /// twice, or a metadata key named "stream" when partOfStream is set, throws
        /// ArgumentException before anything is published.
        /// </summary>
        protected IBasicProperties ToBasicProperties(Metadata metadata, IModel model, string correlationId, bool partOfStream, string contentType, string contentEncoding)
        {
            var properties = model.CreateBasicProperties();
            properties.Headers = new Dictionary<string, object>();

            // ReplyTo is always set, so every request names the queue where replies should arrive.
            properties.ReplyTo = _queueNameSupplier();
            foreach (var entry in metadata)
                properties.Headers.Add(entry.Key, entry.Value);

            if (partOfStream)
                properties.Headers.Add("stream", "true");

            if (correlationId != null)
                properties.CorrelationId = correlationId;

            if (contentType != null)
                properties.ContentType = contentType;

            if (contentEncoding != null)
                properties.ContentEncoding = contentEncoding;

            return properties;
        }

        protected static byte[] ToBytes(IMessage message)
        {
            using (var ms = new MemoryStream())
            {
                // Serializes the message into memory and returns the bytes used as the AMQP body.
                message.WriteTo(ms);
                return ms.ToArray();
            }
        }
    }
}
