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
    /// Conditional-rule counterpart of ProcessClientService. It has the same checks and error
    /// mapping, but only accepts IfThenElse addresses.
    /// </summary>
    internal sealed class IfThenElseClientService : ServiceBase, Cyladex.Doip.Connection.Core.Interfaces.IIfThenElse
    {
        
        /// <summary>
        /// Generated client, built from the channel once in the constructor.
        /// </summary>
        private readonly IfThenElseService.IfThenElseServiceClient _ifThenElseClient;

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="channel">
        ///     The communication channel that this client will use to send communication messages to the
        ///     connect server
        /// </param>
        /// <param name="tokenSupplier">Token supplier to retrieve authentication token</param>
        public IfThenElseClientService(Func<ChannelBase> channel, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<RetryPolicy> retryPolicy)
            : base(tokenSupplier, retryPolicy)
        {
            // The channel factory is called once for each instance of this service.
            _ifThenElseClient = new IfThenElseService.IfThenElseServiceClient(channel());
        }

        
        
        
        /// <summary>
        ///     Sets an ifThenElse asynchronously on.
        /// </summary>
        /// <param name="ifThenElseAddress">The ifThenElse to set on.</param>
        /// <returns>A task that represents the send operation.</returns>
        /// <exception cref="ArgumentNullException">ifThenElseAddress is null.</exception>
        /// <exception cref="InvalidDeviceAddressException">ifThenElseAddress device component type is incorrent.</exception>
        public async Task OnAsync(DeviceAddress ifThenElseAddress)
        {
            //Preconditions
            if (ifThenElseAddress == null) throw new ArgumentNullException(nameof(ifThenElseAddress));
            // Only IfThenElse addresses pass this check; a process or flag address throws before
            // anything is sent.
            if (ifThenElseAddress.ComponentType !=  (int)ComponentType.IfThenElse) throw new InvalidDeviceAddressException(ifThenElseAddress, "Invalid device component type. Type needs to be " + ComponentType.IfThenElse);

            // If fetching the token fails, that exception propagates unchanged because it happens
            // outside the try block.
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            // Only the RPC call itself has its failures translated.
            try
            {
                // The address message is passed to the server as it is.
                await _ifThenElseClient.SetOnAsync(ifThenElseAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                // The permission trailers "isguest" and "username" must be present, or bool.Parse
                // throws in place of the AuthorizationException.
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), ifThenElseAddress);
                
                // Other failures are wrapped in a plain Exception that keeps the RpcException as
                // its inner exception.
                throw new Exception(rpcException.Message, rpcException);
            }
        }

        /// <summary>
        ///     Sets an ifThenElse asynchronously off.
        /// </summary>
        /// <param name="ifThenElseAddress">The ifThenElse to set off.</param>
        /// <returns>A task that represents the send operation.</returns>
        /// <exception cref="ArgumentNullException">ifThenElseAddress is null.</exception>
        /// <exception cref="InvalidDeviceAddressException">ifThenElseAddress device component type is incorrect.</exception>
        public async Task OffAsync(DeviceAddress ifThenElseAddress)
        {
            //Preconditions
            if (ifThenElseAddress == null) throw new ArgumentNullException(nameof(ifThenElseAddress));
            // The same type check as OnAsync.
            if (ifThenElseAddress.ComponentType !=  (int)ComponentType.IfThenElse) throw new InvalidDeviceAddressException(ifThenElseAddress, "Invalid device component type. Type needs to be " + ComponentType.IfThenElse);

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // Sends the off command for the rule.
                await _ifThenElseClient.SetOffAsync(ifThenElseAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                // Denials carry the rule's address.
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), ifThenElseAddress);

                // Non-permission errors are wrapped generically.
                throw new Exception(rpcException.Message, rpcException);
            }
        }

        /// <summary>
        ///     Toggles an ifThenElse asynchronously.
        /// </summary>
        /// <param name="ifThenElseAddress">The ifThenElse to toggle.</param>
        /// <returns>A task that represents the send operation.</returns>
        /// <exception cref="ArgumentNullException">ifThenElseAddress is null.</exception>
        /// <exception cref="InvalidDeviceAddressException">ifThenElseAddress device component type is incorrect.</exception>
        public async Task ToggleAsync(DeviceAddress ifThenElseAddress)
        {
            //Preconditions
            if (ifThenElseAddress == null) throw new ArgumentNullException(nameof(ifThenElseAddress));
            // The same type check applies to toggle.
            if (ifThenElseAddress.ComponentType !=  (int)ComponentType.IfThenElse) throw new InvalidDeviceAddressException(ifThenElseAddress, "Invalid device component type. Type needs to be " + ComponentType.IfThenElse);

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // The toggle is resolved on the server side.
                await _ifThenElseClient.ToggleAsync(ifThenElseAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                // The same denial mapping as the other commands.
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), ifThenElseAddress);

                // The generic wrapper keeps the original gRPC exception.
                throw new Exception(rpcException.Message, rpcException);
            }
        }
    }
}
