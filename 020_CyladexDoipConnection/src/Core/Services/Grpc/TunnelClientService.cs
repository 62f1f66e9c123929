/*
 * Opens, releases and listens to a tunnel through one gRPC client, and keeps the listen stream
 * alive across gateway restarts. The constructor watches gateway status and reacts to each RUNNING
 * status. ListenAsync returns the live stream followed by GetNextStream, so once the stream ends
 * the observable stays silent until the next RUNNING status triggers a new ListenAsync call. Each
 * call's stream is disposed on the first DISCONNECTED or STOPPED status after it began. Open and
 * Release are plain unary calls with authorized metadata.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Cyladex.Doip.Connection.Extensions;
using Cyladex.Doip.Connection.Core.Interfaces;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    internal class TunnelClientService : ServiceBase, ITunnel
    {
        private readonly TunnelService.TunnelServiceClient _tunnelClient;

        private readonly IObservable<ApiGatewayStatus> _currentStatus;

        /// <summary>
        /// GetNextStream waits on this subject. The RUNNING handler replaces it and errors the previous one.
        /// </summary>
        private Subject<be.cyladex.g3.proto.endpoints.Body> toError =
            new Subject<be.cyladex.g3.proto.endpoints.Body>();

        public TunnelClientService(Func<ChannelBase> channel,
            Func<System.Threading.CancellationToken, System.Threading.Tasks.Task<Tuple<string, string>>> tokenSupplier,
            IObservable<ApiGatewayStatus> currentStatus,
            Func<RetryPolicy> retryPolicy
            ) : base(tokenSupplier, retryPolicy)
        {
            // The channel factory is invoked only here, so every tunnel call shares the channel
            // obtained at construction.
            _tunnelClient = new TunnelService.TunnelServiceClient(channel.Invoke());
            _currentStatus = currentStatus;

            // This subscription lives as long as the status source, so every RUNNING status, not
            // just the first, releases a waiting listener.
            _currentStatus.Where(x => x == ApiGatewayStatus.RUNNING).Subscribe(x =>
            {
                // Interlocked.Exchange swaps the subject atomically. A concurrent GetNextStream
                // therefore gets either the old subject, which is errored on the next line, or the
                // new one, which waits for the next RUNNING status.
                var current = System.Threading.Interlocked.Exchange(ref toError,
                    new Subject<be.cyladex.g3.proto.endpoints.Body>());
                // The error content is irrelevant; it only exists to make OnErrorResumeNext in
                // GetNextStream move on to a fresh ListenAsync.
                current.OnError(new Exception());
            });
        }

        /// <summary>
        /// A force value of true sends Force mode and false sends Normal. These methods do not
        /// catch errors, so RpcException reaches the caller unchanged.
        /// </summary>
        public async Task OpenAsync(bool force = false)
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            await _tunnelClient.OpenAsync(new TunnelOpenMessage
            {
                Mode = (force) ? TunnelOpenMessage.Types.Mode.Force : TunnelOpenMessage.Types.Mode.Normal
            }, metaData).ConfigureAwait(false);
        }

        public async Task ReleaseAsync()
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            await _tunnelClient.ReleaseAsync(new Empty(), metaData).ConfigureAwait(false);
        }

        public async Task<IObservable<be.cyladex.g3.proto.endpoints.Body>> ListenAsync()
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            // Each call opens a new stream, and the resume chain calls this method again after
            // every RUNNING status.
            var stream = _tunnelClient.Listen(new Empty(), metaData);
            // FirstAsync limits this to the first disconnect or stop after this call, so every
            // listen registers its own one-shot disposer.
            _currentStatus.Where(x => x==ApiGatewayStatus.DISCONNECTED || x==ApiGatewayStatus.STOPPED).FirstAsync().Subscribe(x =>
            {
                try
                {
                    stream.Dispose();
                }
                catch (Exception)
                {
                    // at this point the grpc-tunnel-client is already disposed with not disconnected active streams
                }
            });
            // Defer postpones GetNextStream until the live stream ends, so toError is read at that
            // moment rather than when ListenAsync returns.
            return stream.AsObservable()
                .OnErrorResumeNext(
                    Observable.Defer(() => GetNextStream())
                );
        }

        private IObservable<be.cyladex.g3.proto.endpoints.Body> GetNextStream(params DeviceAddress[] deviceAddresses)
        {
            // Returns whichever subject is current; erroring it hands control to a deferred
            // ListenAsync, which starts the cycle again.
            return toError
                .OnErrorResumeNext(
                    Observable.Defer(async () => await ListenAsync())
                );
        }
    }
}
