/*
 * Sends activate, deactivate and toggle commands for a single regime device to the gRPC
 * RegimeService. Each method follows the same sequence. It validates the address, builds call
 * metadata with authorization from the token supplier inherited from ServiceBase, and invokes the
 * matching RPC on the one client created in the constructor. It then translates any RpcException
 * into this library's exceptions. Between calls, the only state held is that client and the
 * base-class token supplier.
 */
using System;
using System.Threading.Tasks;
using Grpc.Core;
using be.cyladex.g3.proto.endpoints;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;
using static be.cyladex.g3.proto.endpoints.RegimeService;
using Cyladex.Doip.Connection.Extensions;
using Cyladex.Doip.Connection.Utils;
using System.Threading;

namespace Cyladex.Doip.Connection.Core.Services.Grpc {
    internal sealed class RegimeClientService : ServiceBase, IRegime {

        private readonly RegimeServiceClient _regimeClient;

        public RegimeClientService(Func<ChannelBase> channel, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<RetryPolicy> retryPolicy)
            : base(tokenSupplier, retryPolicy) {

            // The channel factory is invoked only here, so every call this instance makes goes
            // over the channel returned at construction.
            _regimeClient = new RegimeServiceClient(channel.Invoke());
        }

        public async Task ActivateAsync(DeviceAddress address) {
            if (address == null) throw new ArgumentNullException(nameof(address));
            // ComponentType on the address is an int, so it is compared with the enum cast to int;
            // any other type is rejected before a token is fetched or a call is sent.
            if (address.ComponentType != (int)ComponentType.Regime) throw new InvalidDeviceAddressException(address, $"Invalid device component type. Type needs to be {ComponentType.Regime}");

            // Built outside the try block, so a failure while obtaining the token propagates as
            // thrown instead of going through the mapping below.
            Metadata metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try {

                await _regimeClient.ActivateAsync(address, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcEx) {

                // PermissionDenied becomes an AuthorizationException from the status detail and
                // the isguest and username trailers; a missing or non-boolean isguest value makes
                // Boolean.Parse throw instead.
                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied) {

                    throw new AuthorizationException(
                        rpcEx.Status.Detail,
                        Boolean.Parse(rpcEx.Trailers.GetValue("isguest")),
                        rpcEx.Trailers.GetValue("username"),
                        address
                    );
                }

                // Every other status is rethrown as a plain Exception with the RpcException as
                // InnerException, so a caller needing the status code reads it from there.
                throw new Exception(rpcEx.Message, rpcEx);
            }
        }

        /// <summary>
        /// Same validation, metadata and error mapping as ActivateAsync; only the RPC invoked
        /// differs.
        /// </summary>
        public async Task DeactivateAsync(DeviceAddress address) {
            if (address == null) throw new ArgumentNullException(nameof(address));
            if (address.ComponentType != (int)ComponentType.Regime) throw new InvalidDeviceAddressException(address, $"Invalid device component type. Type needs to be {ComponentType.Regime}");

            Metadata metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try {

                await _regimeClient.DeactivateAsync(address, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcEx) {

                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied) {

                    throw new AuthorizationException(
                        rpcEx.Status.Detail,
                        Boolean.Parse(rpcEx.Trailers.GetValue("isguest")),
                        rpcEx.Trailers.GetValue("username"),
                        address
                    );
                }

                throw new Exception(rpcEx.Message, rpcEx);
            }
        }

        /// <summary>
        /// Sends a toggle request as its own RPC; the client never reads the current state to
        /// choose between activate and deactivate.
        /// </summary>
        public async Task ToggleAsync(DeviceAddress address) {
            if (address == null) throw new ArgumentNullException(nameof(address));
            if (address.ComponentType != (int)ComponentType.Regime) throw new InvalidDeviceAddressException(address, $"Invalid device component type. Type needs to be {ComponentType.Regime}");

            Metadata metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try {

                await _regimeClient.ToggleAsync(address, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcEx) {

                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied) {

                    throw new AuthorizationException(
                        rpcEx.Status.Detail,
                        Boolean.Parse(rpcEx.Trailers.GetValue("isguest")),
                        rpcEx.Trailers.GetValue("username"),
                        address
                    );
                }

                throw new Exception(rpcEx.Message, rpcEx);
            }
        }
    }
}
