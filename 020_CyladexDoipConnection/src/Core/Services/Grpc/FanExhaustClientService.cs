/*
 * Sends on, off, toggle and power-off commands for a fan exhaust device over gRPC. Every public
 * method follows the same path. It rejects a null address or one whose component type is not
 * FanExhaust, builds call metadata with authorization from the inherited token supplier, and
 * invokes the matching client call. It then translates RpcException failures: a PermissionDenied
 * status becomes an AuthorizationException built from the status detail and the isguest and
 * username trailers, and any other RpcException is rethrown as a plain Exception wrapping it. All
 * four commands share one gRPC client created in the constructor.
 */
using be.cyladex.g3.proto.endpoints;
using System;
using System.Threading;
using System.Threading.Tasks;
using static be.cyladex.g3.proto.endpoints.FanExhaustService;
using Grpc.Core;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Extensions;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    internal sealed class FanExhaustClientService : ServiceBase, IFanExhaust
    {
        /// <summary>
        /// Generated gRPC client bound to the channel obtained at construction; every command below
        /// goes through it.
        /// </summary>
        private readonly FanExhaustServiceClient _fanExhaustClient;

        /// <summary>
        /// The channel supplier is invoked only here, so later calls keep using that one channel;
        /// the token supplier and retry policy are handed to ServiceBase, from which _tokenSupplier
        /// is read.
        /// </summary>
        public FanExhaustClientService(Func<ChannelBase> channel, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<RetryPolicy> retryPolicy) : base(tokenSupplier, retryPolicy)
        {
            _fanExhaustClient = new FanExhaustServiceClient(channel());
        }

        public async Task OnAsync(DeviceAddress fanExhaustAddress)
        {
            // The address checks run before any token is fetched, so a null or wrongly typed
            // address fails without a network call.
            if (fanExhaustAddress == null) throw new ArgumentNullException(nameof(fanExhaustAddress));
            if (fanExhaustAddress.ComponentType != (int)ComponentType.FanExhaust) throw new InvalidDeviceAddressException(fanExhaustAddress, $"Invalid device component type. Type needs to be {ComponentType.FanExhaust.ToString()}");

            // Metadata is built outside the try, so an error from the token supplier reaches the
            // caller as is rather than as the generic Exception below.
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                await _fanExhaustClient.SetOnAsync(fanExhaustAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex) when (ex.Status.StatusCode == StatusCode.PermissionDenied)
            {
                // Expects the server to send an isguest trailer whose text bool.Parse accepts,
                // such as "true" or "False"; the address is attached so the caller can tell which
                // device was refused.
                throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")), ex.Trailers.GetValue("username"), fanExhaustAddress);
            }
            catch (RpcException ex)
            {
                // Any other gRPC status keeps the RpcException as InnerException, so its status
                // code stays reachable; exceptions that are not RpcException are not caught and
                // pass through unchanged.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same checks, metadata and error translation as OnAsync; only the RPC differs.
        /// </summary>
        public async Task OffAsync(DeviceAddress fanExhaustAddress)
        {
            if (fanExhaustAddress == null) throw new ArgumentNullException(nameof(fanExhaustAddress));
            if (fanExhaustAddress.ComponentType != (int)ComponentType.FanExhaust) throw new InvalidDeviceAddressException(fanExhaustAddress, $"Invalid device component type. Type needs to be {ComponentType.FanExhaust.ToString()}");

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                await _fanExhaustClient.SetOffAsync(fanExhaustAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex) when (ex.Status.StatusCode == StatusCode.PermissionDenied)
            {
                throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")), ex.Trailers.GetValue("username"), fanExhaustAddress);
            }
            catch (RpcException ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task ToggleAsync(DeviceAddress fanExhaustAddress)
        {
            if (fanExhaustAddress == null) throw new ArgumentNullException(nameof(fanExhaustAddress));
            if (fanExhaustAddress.ComponentType != (int)ComponentType.FanExhaust) throw new InvalidDeviceAddressException(fanExhaustAddress, $"Invalid device component type. Type needs to be {ComponentType.FanExhaust.ToString()}");

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                await _fanExhaustClient.ToggleAsync(fanExhaustAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex) when (ex.Status.StatusCode == StatusCode.PermissionDenied)
            {
                throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")), ex.Trailers.GetValue("username"), fanExhaustAddress);
            }
            catch (RpcException ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Uses its own PowerOffAsync RPC, distinct from the SetOffAsync call that OffAsync makes.
        /// </summary>
        public async Task PowerOffAsync(DeviceAddress fanExhaustAddress)
        {
            if (fanExhaustAddress == null) throw new ArgumentNullException(nameof(fanExhaustAddress));
            if (fanExhaustAddress.ComponentType != (int)ComponentType.FanExhaust) throw new InvalidDeviceAddressException(fanExhaustAddress, $"Invalid device component type. Type needs to be {ComponentType.FanExhaust.ToString()}");

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                await _fanExhaustClient.PowerOffAsync(fanExhaustAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex) when (ex.Status.StatusCode == StatusCode.PermissionDenied)
            {
                throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")), ex.Trailers.GetValue("username"), fanExhaustAddress);
            }
            catch (RpcException ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
    }
}
