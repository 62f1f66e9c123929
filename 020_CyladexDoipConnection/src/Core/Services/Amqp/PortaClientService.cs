/*
 * Streams Porta log entries received over AMQP. ListenAsync binds the reply queue to the incoming
 * exchange with the logging routing key. It returns an observable that yields the reply to its own
 * request and then event messages; each is parsed as Any, unpacked to PackedPortaLog or PortaLog
 * and flattened to single entries. The log request is sent, and the queue rebound, each time the
 * gateway status changes to RUNNING. Unsubscribing stops that resending, unbinds the queue and
 * publishes a cancel message with the same correlation id. Bodies that fail to parse go to the
 * corrupted-message observer and are dropped.
 */
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using RabbitMQ.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Extensions;
using Cyladex.Doip.Connection.Utils;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    class PortaClientService : AmqpServiceBase, IPorta
    {
        /// <summary>
        /// Marker for dropped items: the Where filters compare against this instance. It also
        /// serves as the body of the cancel message.
        /// </summary>
        private static readonly Empty EMPTY = new Empty();

        private readonly IObservable<ApiGatewayStatus> _currentStatus;
        private readonly IObservable<AmqpReceivedMessage> _responseStream;
        private readonly IObserver<Tuple<Exception, AmqpReceivedMessage>> _corruptedAmqpMessages;
        private readonly string _cancelFromStreamRoutingKey;
        private readonly string _logginRoutingKey;
        private string _inExchange;

        public PortaClientService(string outExchange, string inExchange, string routingKeyDoipProtocol, string portaRoutingKey, Func<IModel> connection, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<string> queueNameSupplier, IObservable<ApiGatewayStatus> currentStatus, IObservable<AmqpReceivedMessage> responseStream, Func<RetryPolicy> retryPolicy, string cancelFromStreamRoutingKey, IObserver<Tuple<Exception, AmqpReceivedMessage>> corruptedAmqpMessages) : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
            _cancelFromStreamRoutingKey = cancelFromStreamRoutingKey;
            _currentStatus = currentStatus;
            _responseStream = responseStream;
            _logginRoutingKey = portaRoutingKey;
            _inExchange = inExchange;            
            _corruptedAmqpMessages = corruptedAmqpMessages;
        }

        public async Task<IObservable<PortaLog>> ListenAsync(DateTime startTime = default(DateTime), DateTime endTime = default(DateTime))
        {
            // The queue is bound before the request goes out, so log events routed with the
            // logging key reach the reply queue from the start.
            _connection().QueueBind(_queueNameSupplier(), _inExchange, _logginRoutingKey);
            var correlation = Guid.NewGuid().ToString();
            // Only the first reply carrying this call's correlation id is taken; after it, the
            // stream switches to broadcast ".porta.event" messages. The reply is kept from before
            // the request goes out, so one that comes before the caller subscribes is not lost.
            var responsStream = _responseStream.Where(x => x.CorrelationId == correlation).FirstAsync().Replay();
            // Connect subscribes to the response stream immediately. Its handle is disposed in the
            // outer unsubscribe action.
            var firstReply = responsStream.Connect();
            // Event messages are chosen only by routing key suffix, whatever their correlation id.
            var openStream = _responseStream.Where(x => x.RoutingKey.EndsWith(".porta.event"));
            // Concat means no event passes until the correlated reply has arrived. Parse returns
            // object, so OfType<Any> restores the type after EMPTY is filtered out. Retry
            // resubscribes after an error instead of ending the caller's stream.
            var stream = responsStream.Concat(openStream)
                             .Select(x => Parse(x))
                             .Where(x => x != EMPTY)
                             .OfType<Any>()
                             .Select(x => Unwrap(x))
                             .Where(x => x != EMPTY)
                             .Select(x => Flatten(x))
                             .SelectMany(x => x)
                             .Retry();
            // The inner wrapper carries the queue unbind.
            var streamWrapper = new WrapperObservable<PortaLog>(stream, () => _connection().QueueUnbind(_queueNameSupplier(), _inExchange, _logginRoutingKey));

            var logRequest = new LogRequest();
            // A default DateTime means that side of the range is not sent. Fields are copied as
            // they stand, with no time zone conversion, and milliseconds are dropped.
            if (startTime != default(DateTime))
                logRequest.Start = new SimpleDateTime { Year = startTime.Year, Month = startTime.Month, Day = startTime.Day, Hour = startTime.Hour, Minute = startTime.Minute, Seconds = startTime.Second };
            if (endTime != default(DateTime))
                logRequest.End = new SimpleDateTime { Year = endTime.Year, Month = endTime.Month, Day = endTime.Day, Hour = endTime.Hour, Minute = endTime.Minute, Seconds = endTime.Second };

            // DistinctUntilChanged means only a change into RUNNING sends the request, not a
            // repeated RUNNING value. Errors are swallowed so that one failed send does not end
            // the subscription.
            var resubscribe = _currentStatus.DistinctUntilChanged().Where(x => x == ApiGatewayStatus.RUNNING).Subscribe(async x =>
            {
                try
                {
                    _connection().QueueBind(_queueNameSupplier(), _inExchange, _logginRoutingKey);
                    await base.SendMessageAsync(logRequest, "PortaService", "ListenAsync", Empty, correlation, false, true);
                }
                catch (Exception) { }
            });

            // The outer wrapper stops waiting for the first reply, stops the resubscription and
            // sends the cancel message when the caller unsubscribes.
            return new WrapperObservable<PortaLog>(streamWrapper, async () => { firstReply.Dispose(); await this.OnUnsubscribe(resubscribe, correlation).ConfigureAwait(false); });
        }

        private async Task OnUnsubscribe(IDisposable reconnection, string correlationId)
        {
            try
            {
                // Resending is stopped before the unbind, so a later status change cannot bind the
                // queue again. Any failure in these steps is ignored.
                reconnection.Dispose();
                _connection().QueueUnbind(_queueNameSupplier(), _inExchange, _logginRoutingKey);
                // The cancel message goes to its own routing key and carries the original
                // correlation id, so the remote side can match it to the listen request.
                await base.SendMessageAsync(EMPTY, "PortaService", "ListenAsync", _cancelFromStreamRoutingKey, correlationId, false, true);
            }
            catch (Exception) { }
        }

        private object Parse(AmqpReceivedMessage e)
        {
            try
            {
                // A body that is not a valid Any is reported together with its exception, and
                // EMPTY is returned so the pipeline drops it.
                return Any.Parser.ParseFrom(e.Body);
            }
            catch (Exception ex)
            {
                _corruptedAmqpMessages.OnNext(new Tuple<Exception, AmqpReceivedMessage>(ex, e));
                return EMPTY;
            }
        }

        private IEnumerable<PortaLog> Flatten(IMessage message)
        {
            // A packed message yields each of its entries, and a single PortaLog yields itself.
            // Any other message gives an empty list, so SelectMany emits nothing for it.
            if (message is PackedPortaLog packedPortaLog)
                return packedPortaLog.LogEntry.Select(x => x);

            if (message is PortaLog portaLog)
                return new List<PortaLog> { portaLog };

            return new List<PortaLog>();
        }

        private IMessage Unwrap(Any any)
        {
            try
            {
                // PackedPortaLog is checked first because its type name contains "PortaLog" and
                // would otherwise match the second test.
                if (any.TypeUrl.Contains(typeof(PackedPortaLog).Name))
                    return any.Unpack<PackedPortaLog>();

                if (any.TypeUrl.Contains(typeof(PortaLog).Name))
                    return any.Unpack<PortaLog>();

                return EMPTY;
            }
            catch (InvalidProtocolBufferException)
            {
                // An unpack failure is dropped without being reported to the corrupted-message
                // observer.
                return EMPTY;
            }
        }
    }
}
