/*
 * Sends a cycle command for a regime group through the gRPC RegimeGroupService. The single method
 * checks that the address is a regime group and attaches authorization metadata from the inherited
 * token supplier. It then wraps the address and direction in a RegimeGroupCycleRequest and maps
 * RpcException failures the same way as the regime and RGB clients.
 */
using System;
using System.Threading.Tasks;
using Grpc.Core;
using be.cyladex.g3.proto.endpoints;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;
using static be.cyladex.g3.proto.endpoints.RegimeGroupService;
using Cyladex.Doip.Connection.Extensions;
using Cyladex.Doip.Connection.Utils;
using System.Threading;

namespace Cyladex.Doip.Connection.Core.Services.Grpc {
    internal class RegimeGroupClientServiceService : ServiceBase, IRegimeGroup {

        private readonly RegimeGroupServiceClient _regimeGroupClient;

        public RegimeGroupClientServiceService(Func<ChannelBase> channel, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<RetryPolicy> retryPolicy)
            : base(tokenSupplier, retryPolicy) {

            // The channel factory is invoked once, and this client is reused for every call the
            // instance makes.
            _regimeGroupClient = new RegimeGroupServiceClient(channel.Invoke());
        }

        public async Task CycleRegimeAsync(DeviceAddress regimeGroupAddress, CycleDirection cycleDirection) {
            if (regimeGroupAddress == null) throw new ArgumentNullException(nameof(regimeGroupAddress));
            // Only RegimeGroup addresses pass; a plain Regime address is rejected here even though
            // it shares the DeviceAddress type.
            if (regimeGroupAddress.ComponentType != (int)ComponentType.RegimeGroup) throw new InvalidDeviceAddressException(regimeGroupAddress, $"Invalid device component type. Type needs to be {ComponentType.RegimeGroup}");

            // Created before the try, so token-supplier failures are not caught by the
            // RpcException handler.
            Metadata metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try {

                // The cycle direction is passed through unchecked; the request carries only the
                // group address and that direction.
                await _regimeGroupClient.CycleAsync(new RegimeGroupCycleRequest {
                    Address = regimeGroupAddress,
                    Direction = cycleDirection
                }, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcEx) {

                // PermissionDenied maps to an AuthorizationException carrying the group address;
                // other statuses become a generic Exception wrapping the RpcException.
                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied) {

                    throw new AuthorizationException(
                        rpcEx.Status.Detail,
                        Boolean.Parse(rpcEx.Trailers.GetValue("isguest")),
                        rpcEx.Trailers.GetValue("username"),
                        regimeGroupAddress
                    );
                }

                throw new Exception(rpcEx.Message, rpcEx);
            }
        }
    }
}
