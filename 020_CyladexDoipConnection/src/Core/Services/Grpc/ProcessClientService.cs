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
    /// Wraps the generated process gRPC client so each command checks the address type first, sends
    /// the caller's authorization token, and reports a denied permission as an
    /// AuthorizationException instead of a raw RpcException.
    /// </summary>
    internal sealed class ProcessClientService : ServiceBase, Cyladex.Doip.Connection.Core.Interfaces.IProcess
    {
        /// <summary>
        /// Built once in the constructor and reused for every call on this instance.
        /// </summary>
        private readonly ProcessService.ProcessServiceClient _processClient;

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="channel">
        ///     The communication channel that this client will use to send communication messages to the
        ///     connect server
        /// </param>
        /// <param name="tokenSupplier">Token supplier to retrieve authentication token</param>
        /// <param name="retryPolicy">A function which creates a retry policy when no other retry policy has been set.</param>
        public ProcessClientService(Func<ChannelBase> channel, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<RetryPolicy> retryPolicy)
            : base(tokenSupplier, retryPolicy)
        {
            // The channel factory is called exactly once here, so every call made by this instance
            // goes over that one channel.
            _processClient = new ProcessService.ProcessServiceClient(channel());
        }

        
        
        
        /// <summary>
        ///     Sets an process asynchronously on.
        /// </summary>
        /// <param name="processAddress">The process to set on.</param>
        /// <returns>A task that represents the send operation.</returns>
        /// <exception cref="ArgumentNullException">processAddress is null.</exception>
        /// <exception cref="InvalidDeviceAddressException">processAddress device component type is incorrent.</exception>
        public async Task OnAsync(DeviceAddress processAddress)
        {
            //Preconditions
            if (processAddress == null) throw new ArgumentNullException(nameof(processAddress));
            // The component type is checked on the client, so an address of another kind throws
            // before any token is fetched or any message is sent.
            if (processAddress.ComponentType !=  (int)ComponentType.Process) throw new InvalidDeviceAddressException(processAddress, "Invalid device component type. Type needs to be " + ComponentType.Process);

            // The token is fetched before the try block, so a failure inside the token supplier is
            // not turned into an AuthorizationException.
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // The DeviceAddress itself is sent as the request message, without being copied
                // into a separate request.
                await _processClient.SetOnAsync(processAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                // Only a denied permission gets its own exception type. bool.Parse throws when the
                // "isguest" trailer is missing or is not "True" or "False", so the server has to
                // send that trailer with every denial.
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), processAddress);
                
                // Every other RPC failure is rethrown as a plain Exception that keeps the gRPC
                // exception as its inner exception.
                throw new Exception(rpcException.Message, rpcException);
            }
        }

        /// <summary>
        ///     Sets an process asynchronously off.
        /// </summary>
        /// <param name="processAddress">The process to set off.</param>
        /// <returns>A task that represents the send operation.</returns>
        /// <exception cref="ArgumentNullException">processAddress is null.</exception>
        /// <exception cref="InvalidDeviceAddressException">processAddress device component type is incorrect.</exception>
        public async Task OffAsync(DeviceAddress processAddress)
        {
            //Preconditions
            if (processAddress == null) throw new ArgumentNullException(nameof(processAddress));
            // Like OnAsync, an address of the wrong type is rejected here, before any round trip
            // to the server.
            if (processAddress.ComponentType !=  (int)ComponentType.Process) throw new InvalidDeviceAddressException(processAddress, "Invalid device component type. Type needs to be " + ComponentType.Process);

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // Sends the off command to the same endpoint service that receives the on and
                // toggle commands.
                await _processClient.SetOffAsync(processAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                // Denials are mapped the same way as in OnAsync, including the need for an
                // "isguest" trailer.
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), processAddress);

                // Callers get the status only through the inner exception, because the wrapper is
                // a plain Exception.
                throw new Exception(rpcException.Message, rpcException);
            }
        }

        /// <summary>
        ///     Toggles an process asynchronously.
        /// </summary>
        /// <param name="processAddress">The process to toggle.</param>
        /// <returns>A task that represents the send operation.</returns>
        /// <exception cref="ArgumentNullException">processAddress is null.</exception>
        /// <exception cref="InvalidDeviceAddressException">processAddress device component type is incorrect.</exception>
        public async Task ToggleAsync(DeviceAddress processAddress)
        {
            //Preconditions
            if (processAddress == null) throw new ArgumentNullException(nameof(processAddress));
            // Toggling is also limited to process addresses.
            if (processAddress.ComponentType !=  (int)ComponentType.Process) throw new InvalidDeviceAddressException(processAddress, "Invalid device component type. Type needs to be " + ComponentType.Process);

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // The server decides the new state; no current state is read or kept on the client
                // side.
                await _processClient.ToggleAsync(processAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                // A denial carries the address, so callers can tell which process was refused.
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), processAddress);

                // Any non-permission status becomes a generic Exception.
                throw new Exception(rpcException.Message, rpcException);
            }
        }
    }
}
