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
    /// Local-mood commands. Besides on, off and toggle, local moods also support stepping their
    /// level.
    /// </summary>
    internal sealed class LocalMoodClientService : ServiceBase, Cyladex.Doip.Connection.Core.Interfaces.ILocalMood
    {
        /// <summary>
        /// Generated local-mood client, built from the channel once in the constructor.
        /// </summary>
        private readonly LocalMoodService.LocalMoodServiceClient _localMoodClient;

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="channel">
        ///     The communication channel that this client will use to send communication messages to the
        ///     connect server
        /// </param>
        /// <param name="tokenSupplier">Token supplier to retrieve authentication token</param>
        /// <param name="retryPolicy">A function which creates a retry policy when no other retry policy has been set.</param>
        public LocalMoodClientService(Func<ChannelBase> channel, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<RetryPolicy> retryPolicy)
            : base(tokenSupplier, retryPolicy)
        {
            // The channel factory is called once for each instance.
            _localMoodClient = new LocalMoodService.LocalMoodServiceClient(channel());
        }

        
        
        
        /// <summary>
        ///     Sets an localMood asynchronously on.
        /// </summary>
        /// <param name="localMoodAddress">The localMood to set on.</param>
        /// <returns>A task that represents the send operation.</returns>
        /// <exception cref="ArgumentNullException">localMoodAddress is null.</exception>
        /// <exception cref="InvalidDeviceAddressException">localMoodAddress device component type is incorrent.</exception>
        public async Task OnAsync(DeviceAddress localMoodAddress)
        {
            //Preconditions
            if (localMoodAddress == null) throw new ArgumentNullException(nameof(localMoodAddress));
            // Only LocalMood addresses are accepted; any other address type throws before sending.
            if (localMoodAddress.ComponentType !=  (int)ComponentType.LocalMood) throw new InvalidDeviceAddressException(localMoodAddress, "Invalid device component type. Type needs to be " + ComponentType.LocalMood);

            // The token is fetched outside the try block, so its failures are not translated.
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // The address is sent as the request body.
                await _localMoodClient.SetOnAsync(localMoodAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                // The denial needs the "isguest" and "username" trailers to build the
                // AuthorizationException.
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), localMoodAddress);
                
                // Other errors are wrapped in a plain Exception.
                throw new Exception(rpcException.Message, rpcException);
            }
        }

        /// <summary>
        ///     Sets an localMood asynchronously off.
        /// </summary>
        /// <param name="localMoodAddress">The localMood to set off.</param>
        /// <returns>A task that represents the send operation.</returns>
        /// <exception cref="ArgumentNullException">localMoodAddress is null.</exception>
        /// <exception cref="InvalidDeviceAddressException">localMoodAddress device component type is incorrect.</exception>
        public async Task OffAsync(DeviceAddress localMoodAddress)
        {
            //Preconditions
            if (localMoodAddress == null) throw new ArgumentNullException(nameof(localMoodAddress));
            // The same LocalMood-only check.
            if (localMoodAddress.ComponentType !=  (int)ComponentType.LocalMood) throw new InvalidDeviceAddressException(localMoodAddress, "Invalid device component type. Type needs to be " + ComponentType.LocalMood);

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // Sends the off command for the local mood.
                await _localMoodClient.SetOffAsync(localMoodAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                // Denials carry the local mood's address.
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), localMoodAddress);

                // The generic wrapper keeps the inner RpcException.
                throw new Exception(rpcException.Message, rpcException);
            }
        }

        /// <summary>
        ///     Toggles an localMood asynchronously.
        /// </summary>
        /// <param name="localMoodAddress">The localMood to toggle.</param>
        /// <returns>A task that represents the send operation.</returns>
        /// <exception cref="ArgumentNullException">localMoodAddress is null.</exception>
        /// <exception cref="InvalidDeviceAddressException">localMoodAddress device component type is incorrect.</exception>
        public async Task ToggleAsync(DeviceAddress localMoodAddress)
        {
            //Preconditions
            if (localMoodAddress == null) throw new ArgumentNullException(nameof(localMoodAddress));
            // The same check for toggle.
            if (localMoodAddress.ComponentType !=  (int)ComponentType.LocalMood) throw new InvalidDeviceAddressException(localMoodAddress, "Invalid device component type. Type needs to be " + ComponentType.LocalMood);

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // The new state is decided on the server.
                await _localMoodClient.ToggleAsync(localMoodAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                // The same denial mapping.
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), localMoodAddress);

                // Other failures are wrapped generically.
                throw new Exception(rpcException.Message, rpcException);
            }
        }

        /// <summary>
        ///     Steps the level of an localMood asynchronously.
        /// </summary>
        /// <param name="localMoodAddress">The localMood to step.</param>
        /// <returns>A task that represents the send operation.</returns>
        /// <exception cref="ArgumentNullException">localMoodAddress is null.</exception>
        /// <exception cref="InvalidDeviceAddressException">localMoodAddress device component type is incorrect.</exception>
        public async Task StepAsync(DeviceAddress localMoodAddress, StepDirection direction, byte stepSize)
        {
            //Preconditions
            if (localMoodAddress == null) throw new ArgumentNullException(nameof(localMoodAddress));
            // Step has the same type rule as the other commands. The direction and step size are
            // passed on without any range check.
            if (localMoodAddress.ComponentType !=  (int)ComponentType.LocalMood) throw new InvalidDeviceAddressException(localMoodAddress, "Invalid device component type. Type needs to be " + ComponentType.LocalMood);

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            // The step size is sent as given; both fade speeds are set to Fade1, so this
            // client never chooses a fade.
            var request = new StepRequest
                {
                    Address = localMoodAddress,
                    Direction = direction,
                    IncrementValue = stepSize,
                    FadeInSpeed = FadeSpeed.Fade1,
                    FadeOutSpeed = FadeSpeed.Fade1
                }
            ;
            
            try
            {
                // Stepping uses the StepLevel RPC with a StepRequest instead of the bare address.
                await _localMoodClient.StepLevelAsync(request, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                // Denials carry the address even though the request body is a StepRequest.
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), localMoodAddress);

                // Other failures are wrapped generically.
                throw new Exception(rpcException.Message, rpcException);
            }
        }
    }
}
