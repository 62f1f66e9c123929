/*
 * Sets the mode of a ventilation controller through one gRPC client built from the channel
 * factory. The single command checks that the address is non-null and typed as
 * VentilationController, builds authorized metadata from the inherited token supplier and sends
 * the address and mode in one request. A permission-denied reply becomes an
 * AuthorizationException; any other RPC failure becomes a plain Exception wrapping the original.
 */
using System;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using Grpc.Core;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Extensions;
using Cyladex.Doip.Connection.Core.Interfaces;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    internal sealed class VentilationControllerClientService : ServiceBase, IVentilationController
    {
        private readonly VentilationControllerService.VentilationControllerServiceClient
            _ventilationControllerClient;

        public VentilationControllerClientService(Func<ChannelBase> channel,
            Func<System.Threading.CancellationToken, System.Threading.Tasks.Task<Tuple<string, string>>> tokenSupplier,
            Func<RetryPolicy> retryPolicy
            ) : base(tokenSupplier, retryPolicy)
        {
            // The channel factory is invoked once here, so all calls share that channel.
            _ventilationControllerClient =
                new VentilationControllerService.VentilationControllerServiceClient(channel.Invoke());
        }

        public async System.Threading.Tasks.Task SetModeAsync(DeviceAddress ventilationModeAddress, VentilationControllerMode ventilationMode)
        {
            if (ventilationModeAddress == null) throw new ArgumentNullException(nameof(ventilationModeAddress));
            // A plain Ventilation address is rejected here; only the VentilationController
            // component type passes.
            if (ventilationModeAddress.ComponentType != (int) ComponentType.VentilationController)
                throw new InvalidDeviceAddressException(ventilationModeAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.VentilationController}");

            // Metadata is built only after validation succeeds.
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                await _ventilationControllerClient.SetModeAsync(new SetVentilationControllerModeRequest
                {
                    Address = ventilationModeAddress,
                    Mode = ventilationMode
                }, metaData).ConfigureAwait(false);
            }
            catch (RpcException exception)
            {
                // The "isguest" trailer is parsed as a bool and "username" is passed along with
                // the status detail and the address.
                if (exception.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(exception.Status.Detail,
                        bool.Parse(exception.Trailers.GetValue("isguest")),
                        exception.Trailers.GetValue("username"), ventilationModeAddress);
                throw new Exception(exception.Message, exception);
            }
        }
    }
}
