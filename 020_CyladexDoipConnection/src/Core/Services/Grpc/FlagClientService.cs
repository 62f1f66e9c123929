using System;
using System.Threading;
using System.Threading.Tasks;
using Cyladex.Doip.Connection.Extensions;
using be.cyladex.g3.proto.endpoints;
using Grpc.Core;
using Cyladex.Doip.Connection.Core.Exceptions;

using Cyladex.Doip.Connection.Core.Interfaces;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    /// <summary>
    /// Flag counterpart of the process client: it has the same checks and error mapping and accepts
    /// only Flag addresses.
    /// </summary>
    internal sealed class FlagClientService : ServiceBase, Cyladex.Doip.Connection.Core.Interfaces.IFlag
    {
        /// <summary>
        /// Generated flag client, built from the channel once in the constructor.
        /// </summary>
        private readonly FlagService.FlagServiceClient _flagClient;

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="channel">
        ///     The communication channel that this client will use to send communication messages to the
        ///     connect server
        /// </param>
        /// <param name="tokenSupplier">Token supplier to retrieve authentication token</param>
        /// <param name="retryPolicy">A function which creates a retry policy when no other retry policy has been set.</param>
        public FlagClientService(Func<ChannelBase> channel, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<RetryPolicy> retryPolicy)
            : base(tokenSupplier, retryPolicy)
        {
            // The channel factory is called once here.
            _flagClient = new FlagService.FlagServiceClient(channel());
        }

        
        
        
        /// <summary>
        ///     Sets an flag asynchronously on.
        /// </summary>
        /// <param name="flagAddress">The flag to set on.</param>
        /// <returns>A task that represents the send operation.</returns>
        /// <exception cref="ArgumentNullException">flagAddress is null.</exception>
        /// <exception cref="InvalidDeviceAddressException">flagAddress device component type is incorrent.</exception>
        public async Task OnAsync(DeviceAddress flagAddress)
        {
            //Preconditions
            if (flagAddress == null) throw new ArgumentNullException(nameof(flagAddress));
            // Addresses that are not flags are rejected before any network call.
            if (flagAddress.ComponentType !=  (int)ComponentType.Flag) throw new InvalidDeviceAddressException(flagAddress, "Invalid device component type. Type needs to be " + ComponentType.Flag);

            // Token errors raised here are not wrapped.
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // The address is the request body.
                await _flagClient.SetOnAsync(flagAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                // The denial needs an "isguest" trailer that bool.Parse can read, or it throws in
                // place of the AuthorizationException.
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), flagAddress);
                
                // Every other status is wrapped in a plain Exception.
                throw new Exception(rpcException.Message, rpcException);
            }
        }

        /// <summary>
        ///     Sets an flag asynchronously off.
        /// </summary>
        /// <param name="flagAddress">The flag to set off.</param>
        /// <returns>A task that represents the send operation.</returns>
        /// <exception cref="ArgumentNullException">flagAddress is null.</exception>
        /// <exception cref="InvalidDeviceAddressException">flagAddress device component type is incorrect.</exception>
        public async Task OffAsync(DeviceAddress flagAddress)
        {
            //Preconditions
            if (flagAddress == null) throw new ArgumentNullException(nameof(flagAddress));
            // The same flag-only check.
            if (flagAddress.ComponentType !=  (int)ComponentType.Flag) throw new InvalidDeviceAddressException(flagAddress, "Invalid device component type. Type needs to be " + ComponentType.Flag);

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // Sends the off command for the flag.
                await _flagClient.SetOffAsync(flagAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                // Denials carry the flag address.
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), flagAddress);

                // The generic wrapper keeps the RpcException as its inner exception.
                throw new Exception(rpcException.Message, rpcException);
            }
        }

        /// <summary>
        ///     Toggles an flag asynchronously.
        /// </summary>
        /// <param name="flagAddress">The flag to toggle.</param>
        /// <returns>A task that represents the send operation.</returns>
        /// <exception cref="ArgumentNullException">flagAddress is null.</exception>
        /// <exception cref="InvalidDeviceAddressException">flagAddress device component type is incorrect.</exception>
        public async Task ToggleAsync(DeviceAddress flagAddress)
        {
            //Preconditions
            if (flagAddress == null) throw new ArgumentNullException(nameof(flagAddress));
            // The same flag-only check for toggle.
            if (flagAddress.ComponentType !=  (int)ComponentType.Flag) throw new InvalidDeviceAddressException(flagAddress, "Invalid device component type. Type needs to be " + ComponentType.Flag);

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // The flag's new state is decided on the server.
                await _flagClient.ToggleAsync(flagAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                // The same denial mapping.
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), flagAddress);

                // Other failures are wrapped generically.
                throw new Exception(rpcException.Message, rpcException);
            }
        }
    }
}
