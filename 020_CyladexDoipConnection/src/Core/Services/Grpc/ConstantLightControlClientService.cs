/*
 * Switches a constant light control on, off or over to its other state through a gRPC service.
 * Each of the three methods follows the same order: reject a null address, reject an address whose
 * ComponentType is not ConstantLightControl, build authorization metadata through the token
 * supplier, send the address itself as the request, and translate a failing RpcException. Address
 * checks run first, so a bad address fails before any token is requested or call is made.
 */
using System;
using System.Threading.Tasks;
using Grpc.Core;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Extensions;
using ConstantLightControlService = be.cyladex.g3.proto.endpoints.ConstantLightControlService;
using DeviceAddress = be.cyladex.g3.proto.endpoints.DeviceAddress;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    internal sealed class ConstantLightControlClientService : ServiceBase, IConstantLightControl
    {
        /// <summary>
        /// One client per service instance, created once from the channel factory in the
        /// constructor and shared by all three calls.
        /// </summary>
        private readonly ConstantLightControlService.ConstantLightControlServiceClient _clcClient;

        public ConstantLightControlClientService(
            Func<ChannelBase> channel,
            Func<System.Threading.CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
            Func<RetryPolicy> retryPolicy) : base(tokenSupplier, retryPolicy)
        {
            _clcClient = new ConstantLightControlService.ConstantLightControlServiceClient(channel());
        }

        public async Task OnAsync(DeviceAddress clcAddress)
        {
            if (clcAddress == null)
                throw new ArgumentNullException(nameof(clcAddress));

            // ComponentType on the address is a plain int, so the enum is cast for the comparison;
            // any other component kind is rejected with an InvalidDeviceAddressException carrying
            // the address.
            if (clcAddress.ComponentType != (int)ComponentType.ConstantLightControl)
                throw new InvalidDeviceAddressException(clcAddress, $"Invalid device component type. Type needs to be { ComponentType.ConstantLightControl.ToString()}");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier)
                .ConfigureAwait(false);

            try
            {
                await _clcClient.SetOnAsync(clcAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                // Permission failures keep the address in the AuthorizationException so the caller
                // can tell which device was refused; the guest flag and user name come from the
                // response trailers.
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")), ex.Trailers.GetValue("username"), clcAddress);

                // Every other RpcException is wrapped in a plain Exception with the same message
                // and the original as inner exception.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same checks and error mapping as OnAsync; only the remote call differs.
        /// </summary>
        public async Task OffAsync(DeviceAddress clcAddress)
        {
            if (clcAddress == null)
                throw new ArgumentNullException(nameof(clcAddress));

            if (clcAddress.ComponentType != (int)ComponentType.ConstantLightControl)
                throw new InvalidDeviceAddressException(clcAddress, $"Invalid device component type. Type needs to be { ComponentType.ConstantLightControl.ToString()}");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier)
                .ConfigureAwait(false);

            try
            {
                await _clcClient.SetOffAsync(clcAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")), ex.Trailers.GetValue("username"), clcAddress);

                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same checks and error mapping as OnAsync; the request carries no target state, only the
        /// address.
        /// </summary>
        public async Task ToggleAsync(DeviceAddress clcAddress)
        {
            if (clcAddress == null)
                throw new ArgumentNullException(nameof(clcAddress));

            if (clcAddress.ComponentType != (int)ComponentType.ConstantLightControl)
                throw new InvalidDeviceAddressException(clcAddress, $"Invalid device component type. Type needs to be { ComponentType.ConstantLightControl.ToString()}");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier)
                .ConfigureAwait(false);

            try
            {
                await _clcClient.ToggleAsync(clcAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")), ex.Trailers.GetValue("username"), clcAddress);

                throw new Exception(ex.Message, ex);
            }
        }
    }
}
