/*
 * Runs a client for a remote error service over AMQP. Each subscription call sends a request under
 * a fresh correlation id. It then awaits the first successful reply with that id on the shared
 * response stream, and stores the address list from the reply in currentSubscribedDeviceAddresses.
 * ListenAsync binds the queue, builds a stream of error messages decoded from protobuf Any
 * payloads, and re-sends the listen request each time the gateway status turns RUNNING. Unwrap
 * uses the stored address list to decide which error and reset responses reach listeners.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using RabbitMQ.Client;
using Google.Protobuf.WellKnownTypes;
using Cyladex.Doip.Connection.Core.Extensions;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Utils;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    internal class ErrorClientService : AmqpServiceBase, IError
    {
        private readonly IObservable<ApiGatewayStatus> _currentStatus;
        private readonly IObservable<AmqpReceivedMessage> _responseStream;
        /// <summary>
        /// Gets every message body that fails to parse as Any, paired with the exception, so the
        /// error stream can skip it and go on.
        /// </summary>
        private readonly IObserver<Tuple<Exception, AmqpReceivedMessage>> _corruptedAmqpMessages;
        private readonly string _routingKeyDoipErrorProtocol;
        private readonly string _inExchange;
        /// <summary>
        /// Passed in place of Empty only when OnUnsubscribe sends the cancel for a listen stream.
        /// </summary>
        private readonly string _cancelFromStreamRoutingKey;
        /// <summary>
        /// A single shared instance that Parse and Unwrap return for dropped items; the stream
        /// filters remove anything equal to it.
        /// </summary>
        private static readonly Empty EMPTY = new Empty();

        public ErrorClientService(string outExchange, string inExchange,
            string routingKeyDoipProtocol, string routingKeyDoipErrorProtocol,
            Func<global::RabbitMQ.Client.IModel> connection,
            Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
            Func<string> queueNameSupplier, IObservable<ApiGatewayStatus> currentStatus,
            IObservable<AmqpReceivedMessage> responseStream,
            Func<RetryPolicy> retryPolicy,
            string cancelFromStreamRoutingKey,
            IObserver<Tuple<Exception, AmqpReceivedMessage>> corruptedAmqpMessages) : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier,
            queueNameSupplier, retryPolicy)
        {
            _currentStatus = currentStatus;
            _responseStream = responseStream;
            _inExchange = inExchange;
            _routingKeyDoipErrorProtocol = routingKeyDoipErrorProtocol;
            _cancelFromStreamRoutingKey = cancelFromStreamRoutingKey;
            _corruptedAmqpMessages = corruptedAmqpMessages;
        }

        /// <summary>
        /// Null lets every error and reset response through Unwrap. An empty array lets none of
        /// them through. Otherwise it holds the address list from the most recent reply.
        /// </summary>
        private be.cyladex.g3.proto.endpoints.DeviceAddress[] currentSubscribedDeviceAddresses = null;

        public async Task AddSubscriptions(params be.cyladex.g3.proto.endpoints.DeviceAddress[] deviceAddresses)
        {
            // An empty params array sends nothing and leaves the stored addresses unchanged.
            if (deviceAddresses.Length == 0) return;

            var correlation = Guid.NewGuid().ToString();
            // The wait is built before the send because ToTask subscribes at once, so a fast reply
            // is not missed. An error header faults the task, replies that are not "success" are
            // ignored, and no matching reply within 5 seconds ends in a TimeoutException.
            var wait = _responseStream.Where(x => x.CorrelationId == correlation)
                .Do(x => x.Headers.ThrowErrorMessageIfPresent())
                .Where(x => x.Headers.GetResult() == "success")
                .Select(x => be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse.Parser.ParseFrom(x.Body.ToArray()))
                .Timeout(TimeSpan.FromSeconds(5))
                .FirstAsync().ToTask();

            var add = new be.cyladex.g3.proto.endpoints.AddErrorSubscriptionsRequest();
            add.DeviceAddresses.AddRange(deviceAddresses);
            // The fourth argument is the slot that OnUnsubscribe fills with the cancel routing
            // key.
            await SendMessageAsync(add, "ErrorService", "AddSubscriptions", Empty, correlation, includeJwtTokenId: true);
            // A timeout or error reply throws here, before the stored addresses are touched, so
            // they keep their old value.
            var current = await wait;
            // The stored list is replaced by the full list from the server rather than merged
            // locally.
            currentSubscribedDeviceAddresses = current.Addresses.ToArray();
        }

        public async Task AddSubscription(be.cyladex.g3.proto.endpoints.DeviceAddress deviceAddress)
        {
            if (deviceAddress is null) throw new ArgumentNullException(nameof(deviceAddress));

            var correlation = Guid.NewGuid().ToString();
            var wait = _responseStream.Where(x => x.CorrelationId == correlation)
                .Do(x => x.Headers.ThrowErrorMessageIfPresent())
                .Where(x => x.Headers.GetResult() == "success")
                .Select(x => be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse.Parser.ParseFrom(x.Body.ToArray()))
                .Timeout(TimeSpan.FromSeconds(5))
                .FirstAsync().ToTask();

            await SendMessageAsync(deviceAddress, "ErrorService", "AddSubscription", Empty, correlation, includeJwtTokenId: true);
            var current = await wait;
            currentSubscribedDeviceAddresses = current.Addresses.ToArray();
        }

        public async Task ClearSubscriptions()
        {
            // No correlation id is given and no reply is awaited. The local list becomes empty
            // only after the send completes, and from then on Unwrap drops every error and reset
            // response.
            await base.SendMessageAsync(EMPTY, "ErrorService", nameof(ClearSubscriptions), Empty, null, includeJwtTokenId: true);
            currentSubscribedDeviceAddresses = new be.cyladex.g3.proto.endpoints.DeviceAddress[0];
        }

        public async Task<IObservable<IMessage>> ListenAsync(params be.cyladex.g3.proto.endpoints.DeviceAddress[] deviceAddresses)
        {
            // Binds the error routing key to this client's queue so broadcast error messages
            // arrive on the response stream.
            _connection.Invoke().QueueBind(_queueNameSupplier(), _inExchange, _routingKeyDoipErrorProtocol);

            var correlation = Guid.NewGuid().ToString();

            be.cyladex.g3.proto.endpoints.ErrorSubscriptions subscriptions = new be.cyladex.g3.proto.endpoints.ErrorSubscriptions();

            if (deviceAddresses != null)
            {
                subscriptions.Addresses = new be.cyladex.g3.proto.endpoints.AddErrorSubscriptionsRequest();
                subscriptions.Addresses.DeviceAddresses.AddRange(deviceAddresses);
                // Stores the caller's array itself. A null argument leaves the previous filter in
                // place, while calling with no arguments passes an empty array, and that filters
                // out all responses.
                currentSubscribedDeviceAddresses = deviceAddresses;
            }

            // Accepts replies to this listen call or any routing key containing the error key with
            // ".#" removed (for example "a.errors.#" becomes "a.errors"). The pipeline parses,
            // drops EMPTY, keeps Any, unwraps, expands ErrorLists, then drops EMPTY again.
            var stream = _responseStream.Where(x => x.CorrelationId == correlation || x.RoutingKey.Contains(_routingKeyDoipErrorProtocol.Replace(".#", "")))
                .Select(x => Parse(x))
                .Where(x => x != EMPTY)
                .OfType<Any>()
                .Select(x => Unwrap(x))
                .Where(x => x != EMPTY)
                .Select(x => Flatten(x))
                .SelectMany(x => x)
                .Where(x => x != EMPTY);

            // The listen request is sent only from here, each time the status changes to RUNNING;
            // DistinctUntilChanged prevents repeated sends while it stays RUNNING. The queue is
            // bound again first, so the subscription is restored after a reconnect.
            var reconnection = _currentStatus.DistinctUntilChanged().Where(x => x == ApiGatewayStatus.RUNNING).Subscribe(async x =>
            {
                // Failures are swallowed; the next transition to RUNNING tries again.
                try
                {
                    _connection.Invoke().QueueBind(_queueNameSupplier(), _inExchange, _routingKeyDoipErrorProtocol);
                    await SendMessageAsync(subscriptions, "ErrorService", nameof(ListenAsync), Empty, correlation, includeJwtTokenId: true);
                }
                catch (Exception)
                {
                }
            });

            // The wrapper gets a callback that tears down this call's reconnection handle and
            // correlation.
            return new WrapperObservable<IMessage>(stream, async () => await OnUnsubscribe(reconnection, correlation).ConfigureAwait(false));
        }

        /// <summary>
        /// Disposes the reconnection handler first so no new listen request can follow the cancel.
        /// It then unbinds the queue and sends the cancel under the listen call's correlation id.
        /// Only exceptions thrown before the task is returned are caught; a fault of the returned
        /// task reaches the caller.
        /// </summary>
        private Task OnUnsubscribe(IDisposable reconnection, string correlation)
        {
            try
            {
                reconnection.Dispose();
                _connection.Invoke().QueueUnbind(_queueNameSupplier(), _inExchange, _routingKeyDoipErrorProtocol);
                return SendMessageAsync(EMPTY, "ErrorService", nameof(ListenAsync), _cancelFromStreamRoutingKey, correlation, includeJwtTokenId: true);
            }
            catch (Exception)
            {
                return Task.CompletedTask;
            }
        }


        /// <summary>
        /// Works like AddSubscription but removes one address, and the stored list again comes from
        /// the server's reply.
        /// </summary>
        public async Task RemoveSubscription(be.cyladex.g3.proto.endpoints.DeviceAddress deviceAddress)
        {
            if (deviceAddress is null) throw new ArgumentNullException(nameof(deviceAddress));

            var correlation = Guid.NewGuid().ToString();
            var wait = _responseStream.Where(x => x.CorrelationId == correlation)
                .Do(x => x.Headers.ThrowErrorMessageIfPresent())
                .Where(x => x.Headers.GetResult() == "success")
                .Select(x => be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse.Parser.ParseFrom(x.Body.ToArray()))
                .Timeout(TimeSpan.FromSeconds(5))
                .FirstAsync().ToTask();

            await SendMessageAsync(deviceAddress, "ErrorService", "RemoveSubscription", Empty, correlation, includeJwtTokenId: true);
            var current = await wait;
            currentSubscribedDeviceAddresses = current.Addresses.ToArray();
        }

        public async Task RemoveSubscriptions(params be.cyladex.g3.proto.endpoints.DeviceAddress[] deviceAddresses)
        {
            if (deviceAddresses.Length == 0) return;

            var correlation = Guid.NewGuid().ToString();
            var wait = _responseStream.Where(x => x.CorrelationId == correlation)
                .Do(x => x.Headers.ThrowErrorMessageIfPresent())
                .Where(x => x.Headers.GetResult() == "success")
                .Select(x => be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse.Parser.ParseFrom(x.Body.ToArray()))
                .Timeout(TimeSpan.FromSeconds(5))
                .FirstAsync().ToTask();

            var remove = new be.cyladex.g3.proto.endpoints.RemoveErrorSubscriptionsRequest();
            remove.DeviceAddresses.AddRange(deviceAddresses);
            await SendMessageAsync(remove, "ErrorService", "RemoveSubscriptions", Empty, correlation, includeJwtTokenId: true);
            var current = await wait;
            currentSubscribedDeviceAddresses = current.Addresses.ToArray();
        }

        /// <summary>
        /// Replaces the whole subscription set. With null, an ErrorSubscriptions message without
        /// Addresses is sent, no reply is awaited and the filter is cleared to null, so every
        /// response passes.
        /// </summary>
        public async Task SetSubscriptions(params be.cyladex.g3.proto.endpoints.DeviceAddress[] deviceAddresses)
        {
            var correlation = Guid.NewGuid().ToString();
            var wait = _responseStream.Where(x => x.CorrelationId == correlation)
                .Do(x => x.Headers.ThrowErrorMessageIfPresent())
                .Where(x => x.Headers.GetResult() == "success")
                .Select(x => be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse.Parser.ParseFrom(x.Body.ToArray()))
                .Timeout(TimeSpan.FromSeconds(5))
                .FirstAsync().ToTask();

            be.cyladex.g3.proto.endpoints.ErrorSubscriptions subscriptions = new be.cyladex.g3.proto.endpoints.ErrorSubscriptions();
            if (deviceAddresses != null)
            {
                subscriptions.Addresses = new be.cyladex.g3.proto.endpoints.AddErrorSubscriptionsRequest();
                subscriptions.Addresses.DeviceAddresses.AddRange(deviceAddresses);
            }

            await SendMessageAsync(subscriptions, "ErrorService", "SetSubscriptions", Empty, correlation, includeJwtTokenId: true);
            if (deviceAddresses != null)
            {
                // The reply is awaited only for a non-null array; in the null branch the wait
                // built above is left unused.
                var current = await wait;
                currentSubscribedDeviceAddresses = current.Addresses.ToArray();
            }
            else
            {
                currentSubscribedDeviceAddresses = null;
            }
        }

        /// <summary>
        /// An ErrorList is expanded into its unwrapped ErrorUpdates, and any other message becomes
        /// a one-element sequence. Updates that Unwrap drops come out as EMPTY and are removed by
        /// the last filter in ListenAsync.
        /// </summary>
        private IEnumerable<IMessage> Flatten(IMessage message)
        {
            if (message is be.cyladex.g3.proto.endpoints.ErrorList errors) return errors.ErrorUpdates.Select(x => Unwrap(x));
            return new[] { message };
        }

        /// <summary>
        /// Returns object so that either an Any or the EMPTY sentinel can come out;
        /// OfType&lt;Any&gt; in the stream keeps only the former.
        /// </summary>
        private object Parse(AmqpReceivedMessage e)
        {
            try
            {
                // A malformed body throws here, and the catch below reports it to the
                // corrupted-message observer.
                return Any.Parser.ParseFrom(new MemoryStream(e.Body));
            }
            catch (Exception ex)
            {
                _corruptedAmqpMessages.OnNext(new Tuple<Exception, AmqpReceivedMessage>(ex, e));
                return EMPTY;
            }
        }

        /// <summary>
        /// Matches types by substring of TypeUrl, so order matters. InitialErrorList is tested
        /// before ErrorList and ResetErrorResponse before ErrorResponse because each longer name
        /// contains the shorter one. InitialErrorList and ErrorList pass without address filtering.
        /// </summary>
        private IMessage Unwrap(Any any)
        {
            if (any.TypeUrl.Contains(nameof(be.cyladex.g3.proto.endpoints.InitialErrorList)))
            {
                return any.Unpack<be.cyladex.g3.proto.endpoints.InitialErrorList>();
            }
            else if (any.TypeUrl.Contains(nameof(be.cyladex.g3.proto.endpoints.ErrorList)))
            {
                return any.Unpack<be.cyladex.g3.proto.endpoints.ErrorList>();
            }
            else if (any.TypeUrl.Contains(nameof(be.cyladex.g3.proto.endpoints.ResetErrorResponse)))
            {
                var resetResponse = any.Unpack<be.cyladex.g3.proto.endpoints.ResetErrorResponse>();
                // Passes when there is no filter or an exact address match.
                if (currentSubscribedDeviceAddresses == null || currentSubscribedDeviceAddresses.Any(x => x.Equals(resetResponse.Address))) return resetResponse;
                // A subscribed address with Load 0 acts as a wildcard for its component type; for
                // example, a subscription {ComponentType X, Load 0} passes a response for {X, Load
                // 3}.
                if (currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == resetResponse.Address.ComponentType)) return resetResponse;
                return EMPTY;
            }
            else if (any.TypeUrl.Contains(nameof(be.cyladex.g3.proto.endpoints.ErrorResponse)))
            {
                var response = any.Unpack<be.cyladex.g3.proto.endpoints.ErrorResponse>();
                // Uses the same rules as reset responses: no filter or an exact match passes, then
                // a Load 0 entry of the same component type.
                if (currentSubscribedDeviceAddresses == null || currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address))) return response;
                if (currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)) return response;
                return EMPTY;
            }
            else
            {
                // Any other payload type is dropped from the stream.
                return EMPTY;
            }
        }
    }
}
