/*
 * Wraps the generated gRPC interface-service client so that each call first builds request
 * metadata carrying authorization from the token supplier and then makes one RPC with it. Four of
 * the calls turn an RpcException into an AuthorizationException on PermissionDenied, or into a
 * plain Exception otherwise; the other calls let the RpcException through unchanged. ListenAsync
 * opens a server stream of Any messages, unpacks the known report types and, when that stream ends
 * or fails, hands its subscribers to GetNextStream. The toError subject, swapped by the
 * constructor whenever the gateway status becomes RUNNING, is the shared state that ties a
 * reconnect to a fresh Listen call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Extensions;
#pragma warning disable 1591

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    internal sealed class TdsInterfaceClientService : ServiceBase, IInterface
    {
        #region Constructors

        /// <summary>
        /// The channel factory is invoked once, here, so every call of this instance goes through
        /// the client bound to that one channel; the status observable is kept because each
        /// ListenAsync call also watches it.
        /// </summary>
        public TdsInterfaceClientService(Func<ChannelBase> channel,
                                         Func<CancellationToken, Task<System.Tuple<string, string>>> tokenSupplier,
                                         IObservable<ApiGatewayStatus> currentStatus,
                                         Func<RetryPolicy> retryPolicy) :
            base(tokenSupplier, retryPolicy)
        {
            _interfaceClient = new InterfaceService.InterfaceServiceClient(channel());
            _currentStatus = currentStatus;

            // Each time the gateway reports RUNNING, toError is replaced and the old subject failed.
            // Through OnErrorResumeNext in GetNextStream, that failure makes the observable
            // returned by ListenAsync open a new Listen stream, so the event stream comes back
            // after a reconnect.
            _currentStatus.Where(x => x == ApiGatewayStatus.RUNNING).Subscribe(x => Interlocked.Exchange(ref toError, new Subject<IMessage>()).OnError(new Exception()));
        }

        #endregion Constructors

        #region Methods

        public async Task CancelApplicationUpgradeAsync(BusAddress busAddress)
        {
            // This method and none of the other bus-address methods here checks its address for
            // null before the token is fetched.
            if (busAddress is null) throw new ArgumentNullException(nameof(busAddress));

            // The token is fetched with CancellationToken.None, so the caller cannot cancel the
            // wait for it; the same holds for every method in this class.
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier, CancellationToken.None)
                                           .ConfigureAwait(false);
            try
            {
                await _interfaceClient.CancelApplicationUpgradeAsync(busAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                // PermissionDenied becomes an AuthorizationException built from the status detail
                // and the isguest and username trailers; isguest must hold text that bool.Parse
                // accepts, or the parse throws instead. Any other status is wrapped in a plain
                // Exception with the RpcException as inner exception.
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                                                     ex.Trailers.GetValue("username"));
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<IDictionary<int, ApplicationInfo>> GetApplicationVersionInfoAsync(short tdsNumber)
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier, CancellationToken.None)
                                           .ConfigureAwait(false);
            try
            {
                var result = await _interfaceClient.GetApplicationVersionInfoAsync(
                                   new GetApplicationVersionInfoRequest() {TdsNumber = tdsNumber}, metaData)
                                                   .ConfigureAwait(false);
                // The protobuf map already implements IDictionary<int, ApplicationInfo>, so the
                // reply's own map is handed back rather than a copy.
                return result.HardwareVersionInfoMap;
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                                                     ex.Trailers.GetValue("username"));
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<IDictionary<int, IDictionary<int, ApplicationInfo>>> GetApplicationsVersionInfoAsync()
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier, CancellationToken.None)
                                           .ConfigureAwait(false);
            try
            {
                var result = await _interfaceClient.GetApplicationsVersionInfoAsync(EMPTY, metaData)
                                                   .ConfigureAwait(false);
                // The nested maps cannot be returned as IDictionary<int, IDictionary<int,
                // ApplicationInfo>> because generic dictionaries are not variant, so each level is
                // copied. For example a reply mapping key 3 to hardware entries 1 and 2 yields {3:
                // {1: info1, 2: info2}}; an empty reply yields an empty dictionary.
                var transform = new Dictionary<int, IDictionary<int, ApplicationInfo>>();
                foreach (var keyValue in result.TdsVersionInfoMap)
                {
                    transform[keyValue.Key] = new Dictionary<int, ApplicationInfo>();
                    foreach (var info in keyValue.Value.HardwareVersionInfoMap)
                    {
                        transform[keyValue.Key][info.Key] = info.Value;
                    }
                }

                return transform;
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                                                     ex.Trailers.GetValue("username"));
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task ResetInterfaceAsync(BusAddress busAddress)
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier, CancellationToken.None)
                                           .ConfigureAwait(false);
            // This call has no try/catch, so an RpcException reaches the caller unwrapped; the
            // same applies to the session, IR, interface-message, record and DALI calls below.
            await _interfaceClient.ResetInterfaceMessageAsync(busAddress, metaData).ConfigureAwait(false);
        }

        public async Task StartDaliInterfaceSessionAsync(BusAddress busAddress)
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier, CancellationToken.None)
                                           .ConfigureAwait(false);
            await _interfaceClient.StartDaliInterfaceSessionAsync(busAddress, metaData).ConfigureAwait(false);
        }

        public async Task TestIrCodeAsync(BusAddress busAddress, byte[] code)
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier, CancellationToken.None)
                                           .ConfigureAwait(false);
            // ByteString.CopyFrom copies the array, so the request holds its own bytes.
            await _interfaceClient
                  .TestIrCodeAsync(
                      new TestCodeRequest() {Code = ByteString.CopyFrom(code), InterfaceAddress = busAddress}, metaData)
                  .ConfigureAwait(false);
        }

        public async Task SendInterfaceMessageAsync(BusAddress busAddress, byte buscommand,
                                                    byte[] body, string correlationId = null)
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier, CancellationToken.None)
                                           .ConfigureAwait(false);
            // Two request shapes are built because assigning null to a generated protobuf string
            // field throws; without a correlation id the field keeps its default.
            if (correlationId is null)
                await _interfaceClient.SendInterfaceMessageAsync(new SendInterfaceMessageRequest()
                {
                    InterfaceAddress = busAddress,
                    BusCommand = buscommand,
                    Body = ByteString.CopyFrom(body)
                }, metaData).ConfigureAwait(false);
            else
                await _interfaceClient.SendInterfaceMessageAsync(new SendInterfaceMessageRequest()
                {
                    InterfaceAddress = busAddress,
                    BusCommand = buscommand,
                    Body = ByteString.CopyFrom(body),
                    CorrelationId = correlationId
                }, metaData).ConfigureAwait(false);
        }

        public async Task RecordeCodeAsync(BusAddress busAddress)
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier, CancellationToken.None)
                                           .ConfigureAwait(false);
            await _interfaceClient.RecordeCodeAsync(busAddress, metaData).ConfigureAwait(false);
        }

        public async Task StopDaliInterfaceSessionAsync(BusAddress busAddress)
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier, CancellationToken.None)
                                           .ConfigureAwait(false);
            await _interfaceClient.StopDaliInterfaceSessionAsync(busAddress, metaData).ConfigureAwait(false);
        }

        public async Task<DaliResponse> SendDaliMessageAsync(BusAddress busAddress, byte daliAddress, byte daliCommand,
                                                             bool isResponseExpected)
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier, CancellationToken.None)
                                           .ConfigureAwait(false);
            return await _interfaceClient
                         .SendDaliMessageAsync(new DaliMessage()
                         {
                             InterfaceAddress = busAddress,
                             DaliAddress = daliAddress,
                             DaliCommand = daliCommand,
                             IsResponseExpected = isResponseExpected
                         }, metaData);
        }

        public async Task StartApplicationUpgradeAsync(BusAddress busAddress, List<byte> applicationParts = null)
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier, CancellationToken.None)
                                           .ConfigureAwait(false);
            try
            {
                // A null list sends the request with Parts unset, while any list, even an empty
                // one, sets Parts to a RequiredApplicationParts message, so the two cases reach
                // the server differently.
                if (applicationParts is null)
                    await _interfaceClient.StartApplicationUpgradeAsync(
                                              new StartApplicationUpgradeRequest() {Address = busAddress}, metaData)
                                          .ConfigureAwait(false);
                else
                {
                    var required = new RequiredApplicationParts();
                    // Each byte is widened to int for the repeated field; for example [1, 4]
                    // becomes Parts {1, 4}.
                    required.Parts.AddRange(applicationParts.Select(x => (int) x));
                    await _interfaceClient.StartApplicationUpgradeAsync(
                                              new StartApplicationUpgradeRequest()
                                                  {Address = busAddress, Parts = required}, metaData)
                                          .ConfigureAwait(false);
                }
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                                                     ex.Trailers.GetValue("username"));
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<IObservable<IMessage>> ListenAsync()
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier, CancellationToken.None)
                                           .ConfigureAwait(false);
            // The streaming call starts here with a freshly fetched token, so every reconnect
            // through GetNextStream also gets new authorization metadata.
            var stream = _interfaceClient.Listen(EMPTY, metaData);
            // Disposing the call on the first DISCONNECTED or STOPPED status ends the stream,
            // which moves the pipeline on to GetNextStream; FirstAsync limits this to one
            // disposal, and the catch swallows any exception from Dispose.
            _currentStatus
                .Where(x => x == ApiGatewayStatus.DISCONNECTED || x == ApiGatewayStatus.STOPPED).FirstAsync()
                .Subscribe(x =>
                {
                    try
                    {
                        stream.Dispose();
                    }
                    catch (Exception e) { }
                });

            // Unknown types come back from Unwrap as the shared EMPTY instance and are dropped by
            // reference comparison. OnErrorResumeNext switches to GetNextStream whether the stream
            // completes or fails, and Defer delays that call until the switch, so the toError
            // subject read then is the current one.
            return stream.AsObservable()
                         .Select(x => Unwrap(x))
                         .Where(x => x != EMPTY)
                         .OnErrorResumeNext(Observable.Defer(() => GetNextStream()));
        }

        /// <summary>
        /// Parks the subscriber on the current subject until the constructor's RUNNING handler
        /// replaces and fails it. Only then does the deferred ListenAsync open a new server stream.
        /// All parked subscribers share the subject, so a RUNNING status reaches each of them.
        /// </summary>
        private IObservable<IMessage> GetNextStream()
        {
            // The inner Defer calls ListenAsync only after toError fails, and the observable it
            // returns is chained the same way, so the cycle repeats for each RUNNING status.
            return toError.OnErrorResumeNext(Observable.Defer(async () => await ListenAsync()));
        }

        private static IMessage Unwrap(Any any)
        {
            // Type URLs are matched by substring in this order; an Any whose URL contains none of
            // the three names, including an Empty, maps to EMPTY.
            if (any.TypeUrl.Contains("UpgradeReport")) return any.Unpack<UpgradeReport>();
            else if (any.TypeUrl.Contains("ProgramMemoryReport")) return any.Unpack<ProgramMemoryReport>();
            else if (any.TypeUrl.Contains("IrResponse")) return any.Unpack<IrResponse>();
            return EMPTY;
        }

        #endregion Methods

        #region Fields

        /// <summary>
        /// One shared instance serves as the request for no-argument RPCs and as the marker Unwrap
        /// returns for unhandled types; the ListenAsync filter depends on this exact instance.
        /// </summary>
        private static readonly Empty EMPTY = new Empty();

        private readonly InterfaceService.InterfaceServiceClient _interfaceClient;
        private readonly IObservable<ApiGatewayStatus> _currentStatus;
        /// <summary>
        /// Not readonly because the RUNNING handler swaps it with Interlocked.Exchange; subscribers
        /// parked by GetNextStream hold whichever instance was current when they subscribed.
        /// </summary>
        private Subject<IMessage> toError = new Subject<IMessage>();

        #endregion Fields
    }
}
