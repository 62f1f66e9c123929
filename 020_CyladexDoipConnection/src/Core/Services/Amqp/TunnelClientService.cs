/*
 * Asks the remote side to open or release a tunnel by publishing an empty protobuf message to a
 * dedicated routing key for each request. Both go through the base class's routing-key overload,
 * so no device address is involved; the endpoint headers become "/TunnelService/Open" and
 * "/TunnelService/Release". Listening throws NotSupportedException.
 */
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf.WellKnownTypes;
using RabbitMQ.Client;
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyladex.Doip.Connection.Core.Interfaces;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    class TunnelClientService : AmqpServiceBase, ITunnel
    {
        private readonly string _requestTunnelRoutingKey;
        private readonly string _requestReleaseTunnelRoutingKey;
        private readonly IObservable<AmqpReceivedMessage> _responseStream;

        public TunnelClientService(string outExchange, string routingKeyDoipProtocol, Func<IModel> connection,
          Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<string> queueNameSupplier, string requestStartTunnelRoutingKey, string requestReleaseTunnelRoutingKey, IObservable<AmqpReceivedMessage> responseStream, Func<RetryPolicy> retryPolicy) : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
            _requestTunnelRoutingKey = requestStartTunnelRoutingKey;
            _requestReleaseTunnelRoutingKey = requestReleaseTunnelRoutingKey;
            _responseStream = responseStream;
        }

        public Task<IObservable<Body>> ListenAsync()
        {
            // The exception is thrown from the call itself, not stored in a faulted task.
            throw new NotSupportedException();
        }

        public async Task OpenAsync(bool force = false)
        {
            // The task completes once the message is published; no reply is awaited here.
            await base.SendMessageAsync(new Empty(), "TunnelService", "OpenAsync", _requestTunnelRoutingKey).ConfigureAwait(false); ;
        }

        public async Task ReleaseAsync()
        {
            // Release uses its own routing key, separate from the open request's key.
            await base.SendMessageAsync(new Empty(), "TunnelService", "ReleaseAsync", _requestReleaseTunnelRoutingKey).ConfigureAwait(false); ;
        }
    }
}
