/*
 * Manages error-update subscriptions for device addresses and exposes a live stream of error
 * messages that resubscribes itself after the gateway comes back. The subscription methods call
 * unary RPCs and store the address set the server returns in currentSubscribedDeviceAddresses.
 * ListenAsync opens a server stream, disposes it when the gateway status turns DISCONNECTED or
 * STOPPED, and then waits on the shared toError subject. When the status becomes RUNNING, the
 * constructor handler swaps in a new subject and faults the old one. That makes every waiting
 * listener call ListenAsync again, using the stored addresses or its own original ones.
 */
namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    using be.cyladex.g3.proto.endpoints;
    using Core;
    using Core.Exceptions;
    using Core.Interfaces;
    using Extensions;
    using Cyladex.Doip.Connection.Extensions;
    using Google.Protobuf;
    using Google.Protobuf.WellKnownTypes;
    using global::Grpc.Core;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reactive.Linq;
    using System.Reactive.Subjects;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Client class with convenience methods to interact with the error service api of the G3. Also deals
    /// with extra overloads that need to compensate for connection interrupts.
    /// </summary>
    internal class ErrorClientService : ServiceBase, IError
    {
        /// <summary>
        /// Unwrap returns this shared instance for payloads it does not recognize, and ListenAsync
        /// drops them by reference comparison against it.
        /// </summary>
        private static readonly Empty EMPTY = new Empty();
        private readonly Func<ErrorService.ErrorServiceClient> _errorUpdateServiceClientSupplier;
        private readonly IObservable<ApiGatewayStatus> _currentStatus;
        /// <summary>
        /// Holds the last address set the server confirmed. It is replaced whole rather than
        /// changed in place, and is read when a listener reconnects.
        /// </summary>
        private DeviceAddress[] currentSubscribedDeviceAddresses = new DeviceAddress[0];

        /// <summary>
        /// Completion source for pending reconnects; faulting it makes every waiting stream call
        /// ListenAsync again.
        /// </summary>
        private Subject<IMessage> toError = new Subject<IMessage>();

        public ErrorClientService(Func<ErrorService.ErrorServiceClient> errorClientSupplier, Func<CancellationToken, Task<Tuple<String,String>>> tokenSupplier, 
            IObservable<ApiGatewayStatus> currentStatus, Func<RetryPolicy> retryPolicy) :
            base(tokenSupplier, retryPolicy)
        {
            _errorUpdateServiceClientSupplier = errorClientSupplier;
            _currentStatus = currentStatus;
            // Interlocked.Exchange swaps the subject atomically. A listener that attaches during
            // the swap either gets the old subject, which is faulted now, or the new one, which
            // waits for the next RUNNING. The Exception carries no information; it exists only to
            // end the subject's sequence.
            _currentStatus.Where(x => x == ApiGatewayStatus.RUNNING).Subscribe(x => Interlocked.Exchange(ref toError, new Subject<IMessage>()).OnError(new Exception()));
        }

        /// <inheritdoc cref="Interfaces.IError.AddSubscriptions(DeviceAddress[])"/>
        public async Task AddSubscriptions(params DeviceAddress[] deviceAddresses)
        {
            // An empty array returns without any call and leaves the stored set unchanged.
            if (deviceAddresses.Length == 0) return;

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            var request = new AddErrorSubscriptionsRequest();
            request.DeviceAddresses.AddRange(deviceAddresses);

            try
            {
                var response = await _errorUpdateServiceClientSupplier().AddSubscriptionsAsync(
                    request, metaData).ConfigureAwait(false);

                // The server's reply, not the request, becomes the stored set, so it holds
                // whatever full list the server returns after the add.
                currentSubscribedDeviceAddresses = response.Addresses.ToArray();
            }
            catch (RpcException ex)
            {
                // Same translation as the other methods, except that no device address is attached
                // to the AuthorizationException.
                if (ex.Status.StatusCode == StatusCode.Unauthenticated)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"));
                else
                    throw new Exception(ex.Message, ex);
            }

        }

        /// <inheritdoc cref="Interfaces.IError.AddSubscription(DeviceAddress)"/>
        public async Task AddSubscription(DeviceAddress deviceAddress)
        {
            if (deviceAddress is null)
                throw new ArgumentNullException(nameof(deviceAddress));

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                var response = await _errorUpdateServiceClientSupplier().AddSubscriptionAsync(deviceAddress, metaData).ConfigureAwait(false);

                // Replaces the stored set with the server's reply, just as the multi-address
                // variant does.
                currentSubscribedDeviceAddresses = response.Addresses.ToArray();
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.Unauthenticated)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"));
                else
                    throw new Exception(ex.Message, ex);
            }

        }

        /// <inheritdoc cref="Interfaces.IError.ClearSubscriptions"/>
        public async Task ClearSubscriptions()
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                _ = await _errorUpdateServiceClientSupplier().ClearSubscriptionsAsync(EMPTY, metaData).ConfigureAwait(false);
                // The stored set is cleared only after the call succeeds, so a failed clear keeps
                // the previous set for reconnects.
                currentSubscribedDeviceAddresses = new DeviceAddress[0];
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.Unauthenticated)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"));
                else
                    throw new Exception(ex.Message, ex);
            }

        }

        /// <inheritdoc cref="IError.ListenAsync(DeviceAddress[])"/>
        public async Task<IObservable<IMessage>> ListenAsync(params DeviceAddress[] deviceAddresses)
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            var subscriptions = new ErrorSubscriptions();
            // A null array leaves the Addresses field unset, while an empty array sends an empty
            // address request.
            if (deviceAddresses != null)
            {
                subscriptions.Addresses = new AddErrorSubscriptionsRequest();
                subscriptions.Addresses.DeviceAddresses.AddRange(deviceAddresses);
            }
            // Each call gets a client from the supplier rather than reusing a stored one.
            var stream = _errorUpdateServiceClientSupplier().Listen(subscriptions,
                metaData);

            // FirstAsync reacts only to the first DISCONNECTED or STOPPED status, so each
            // ListenAsync call disposes only its own stream, and only once. Exceptions from
            // Dispose are swallowed so they do not break the status subscription.
            _currentStatus.Where(x => x == ApiGatewayStatus.DISCONNECTED || x == ApiGatewayStatus.STOPPED).FirstAsync().Subscribe(x =>
            {
                try { stream.Dispose(); }
                catch (Exception) { }
            });

            // Each Any is unpacked to its concrete type and unknown types are dropped. An
            // ErrorList is expanded into its updates, which are filtered again, so an ErrorList
            // with three known updates yields three messages.
            var res = stream.AsObservable().Select(x =>
            {
                return Unwrap(x);
            }).
                Where(x => x != EMPTY).
                SelectMany(x => Flatten(x)).
                Where(x => x != EMPTY);
            // OnErrorResumeNext moves on whether the stream fails or simply completes. Defer reads
            // currentSubscribedDeviceAddresses only at that moment. For example, if ListenAsync
            // was called with [A] and AddSubscription(B) later stored [A, B], the new stream
            // listens to [A, B]. If the stored set is empty, it falls back to [A].
            return res.
                OnErrorResumeNext(Observable.Defer(() => GetNextStream(currentSubscribedDeviceAddresses.Length > 0 ? currentSubscribedDeviceAddresses : deviceAddresses)));
        }

        /// <summary>
        /// All waiting listeners share the current subject; the constructor handler replaces it
        /// with a fresh one and faults the old one when the gateway is back.
        /// </summary>
        private IObservable<IMessage> GetNextStream(params DeviceAddress[] deviceAddresses)
        {
            // toError is read when the previous stream ends, so the listener waits on the subject
            // current at that moment. The subject never emits values; only its termination
            // matters. The deferred ListenAsync returns a chain that again ends in GetNextStream,
            // so the reconnect cycle repeats for as long as the subscriber stays attached.
            return toError.OnErrorResumeNext(Observable.Defer(async () => await ListenAsync(deviceAddresses)));
        }

        /// <inheritdoc cref="Interfaces.IError.RemoveSubscription(DeviceAddress)"/>
        public async Task RemoveSubscription(DeviceAddress deviceAddress)
        {
            if (deviceAddress is null)
                throw new ArgumentNullException(nameof(deviceAddress));

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                var response = await _errorUpdateServiceClientSupplier().RemoveSubscriptionAsync(
                    deviceAddress, metaData).ConfigureAwait(false);

                // Replaces the stored set with what the server reports after the removal.
                currentSubscribedDeviceAddresses = response.Addresses.ToArray();
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.Unauthenticated)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"));
                else
                    throw new Exception(ex.Message, ex);
            }

        }

        /// <inheritdoc cref="IError.RemoveSubscriptions(DeviceAddress[])"/>
        public async Task RemoveSubscriptions(params DeviceAddress[] deviceAddresses)
        {
            // An empty array returns without any call and leaves the stored set unchanged.
            if (deviceAddresses.Length == 0) return;

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            var removeRequest = new RemoveErrorSubscriptionsRequest();
            removeRequest.DeviceAddresses.AddRange(deviceAddresses);

            try
            {
                var response = await _errorUpdateServiceClientSupplier().RemoveSubscriptionsAsync(removeRequest,
                    metaData).ConfigureAwait(false);

                // Replaces the stored set with the server's reply, just as the single-address
                // removal does.
                currentSubscribedDeviceAddresses = response.Addresses.ToArray();
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.Unauthenticated)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"));
                else
                    throw new Exception(ex.Message, ex);
            }

        }

        /// <inheritdoc cref="Interfaces.IError.SetSubscriptions(DeviceAddress[])"/>
        public async Task SetSubscriptions(params DeviceAddress[] deviceAddresses)
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            // The subscriptions message is built the same way as in ListenAsync: a null array
            // leaves Addresses unset, while an empty array sends an empty address request.
            var subscriptions = new ErrorSubscriptions();
            if(deviceAddresses != null) {
                subscriptions.Addresses = new AddErrorSubscriptionsRequest();
                subscriptions.Addresses.DeviceAddresses.AddRange(deviceAddresses);
            }

            try
            {
                var response = await _errorUpdateServiceClientSupplier().SetSubscriptionsAsync(subscriptions, metaData).ConfigureAwait(false);
                // Passing null clears the local set to an empty array, so reconnects fall back to
                // the original arguments.
                if (deviceAddresses != null)
                    currentSubscribedDeviceAddresses = response.Addresses.ToArray();
                else
                    currentSubscribedDeviceAddresses = new DeviceAddress[0];
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.Unauthenticated)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"));
                else
                    throw new Exception(ex.Message, ex);
            }

        }

        /// <summary>
        /// Only an ErrorList is expanded; its updates are Any values unpacked again, and any
        /// unknown ones come back as EMPTY for the caller's second filter. Every other message
        /// type, including InitialErrorList, passes through as a single item.
        /// </summary>
        private IEnumerable<IMessage> Flatten(IMessage message)
        {
            if (message is ErrorList lm)
                return lm.ErrorUpdates.Select(x => Unwrap(x));
            else
                return new IMessage[] { message };
        }

        private IMessage Unwrap(Any any)
        {
            // Matching uses Contains on the type URL, so the order matters. InitialErrorList is
            // tested before ErrorList because its name contains "ErrorList", and
            // ResetErrorResponse is tested before ErrorResponse for the same reason.
            if (any.TypeUrl.Contains(nameof(InitialErrorList)))
                return any.Unpack<InitialErrorList>();
            else if (any.TypeUrl.Contains(nameof(ErrorList)))
                return any.Unpack<ErrorList>();
            else if (any.TypeUrl.Contains(nameof(ResetErrorResponse)))
                return any.Unpack<ResetErrorResponse>();
            else if (any.TypeUrl.Contains(nameof(ErrorResponse)))
                return any.Unpack<ErrorResponse>();

            // Any type URL that none of the tests match yields the shared EMPTY marker.
            return EMPTY;
        }


    }
}
