/*
 * Sends ventilation state and cycle commands through one gRPC client built from the channel
 * factory. Both methods follow the same path. Each checks that the address is non-null and typed
 * as Ventilation, then builds authorized metadata from the inherited token supplier. It then wraps
 * the address and value in a request and awaits the unary call. A permission-denied reply becomes
 * an AuthorizationException using the "isguest" and "username" trailers; other RPC failures are
 * rethrown as a plain Exception around the original.
 */
using System;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using Grpc.Core;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Extensions;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    internal sealed class VentilationClientService : ServiceBase, IVentilation
    {
        /// <summary>
        /// Created once and shared by both commands.
        /// </summary>
        private readonly VentilationService.VentilationServiceClient _ventilationClient;

        public VentilationClientService(Func<ChannelBase> channel,
            Func<System.Threading.CancellationToken, System.Threading.Tasks.Task<Tuple<string, string>>> tokenSupplier,
            Func<RetryPolicy> retryPolicy
        ) : base(tokenSupplier, retryPolicy)
        {
            // The channel factory is invoked only here, so later calls reuse the channel obtained
            // at construction.
            _ventilationClient = new VentilationService.VentilationServiceClient(channel.Invoke());
        }

        public async System.Threading.Tasks.Task SetStateAsync(DeviceAddress ventilationAddress, VentilationState ventilationState)
        {
            // Validation runs before any metadata is built, so a bad address never reaches the
            // token supplier.
            if (ventilationAddress == null) throw new ArgumentNullException(nameof(ventilationAddress));
            // For example, an address with a VentilationController component type is rejected
            // here, even though it relates to ventilation.
            if (ventilationAddress.ComponentType != (int) ComponentType.Ventilation)
                throw new InvalidDeviceAddressException(ventilationAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.Ventilation}");

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                // The requested state is forwarded unchanged; this method does not check whether
                // it differs from the current state.
                await _ventilationClient.SetStateAsync(new SetStateRequest
                {
                    Address = ventilationAddress,
                    State = ventilationState
                }, metaData).ConfigureAwait(false);
            }
            catch (RpcException exception)
            {
                // The AuthorizationException carries the ventilation address, so callers can
                // report which device was denied.
                if (exception.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(exception.Status.Detail,
                        bool.Parse(exception.Trailers.GetValue("isguest")),
                        exception.Trailers.GetValue("username"), ventilationAddress);
                throw new Exception(exception.Message, exception);
            }
        }

        /// <summary>
        /// This method needs the same Ventilation address type as SetStateAsync; the direction
        /// value is forwarded unchanged in the request.
        /// </summary>
        public async System.Threading.Tasks.Task CycleAsync(DeviceAddress ventilationAddress, CycleDirection direction)
        {
            if (ventilationAddress == null) throw new ArgumentNullException(nameof(ventilationAddress));
            if (ventilationAddress.ComponentType != (int) ComponentType.Ventilation)
                throw new InvalidDeviceAddressException(ventilationAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.Ventilation}");

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                await _ventilationClient.CycleAsync(new CycleVentilationRequest
                {
                    Address = ventilationAddress,
                    CycleDirection = direction
                }, metaData).ConfigureAwait(false);
            }
            catch (RpcException exception)
            {
                if (exception.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(exception.Status.Detail,
                        bool.Parse(exception.Trailers.GetValue("isguest")),
                        exception.Trailers.GetValue("username"), ventilationAddress);
                // Non-RPC exceptions are not caught here and propagate as thrown.
                throw new Exception(exception.Message, exception);
            }
        }
    }
}
