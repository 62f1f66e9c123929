/*
 * Wraps the generated message gRPC client so a caller can trigger the GUI message named by a
 * device address. The method checks that the address is non-null and names a Message component. It
 * then builds authorization metadata from the token supplier and sends the address itself as the
 * trigger request. A PermissionDenied status becomes an AuthorizationException carrying the
 * trailer details and the address, and any other RpcException is wrapped in a plain Exception.
 */
using System;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using Grpc.Core;
using Google.Protobuf.WellKnownTypes;
using System.Threading;
using grpc = global::Grpc.Core;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Extensions;
using Cyladex.Doip.Connection.Core.Exceptions;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    internal class GuiMessageClientService : ServiceBase, IGuiMessage
    {
        private readonly MessageService.MessageServiceClient messageServiceClient;
        private static readonly Empty EMPTY = new Empty();
        public GuiMessageClientService(Func<ChannelBase> channelSupplier,
            Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
            Func<RetryPolicy> retryPolicy)
            : base(tokenSupplier, retryPolicy)
        {
            // The channel supplier is called once, here, and the resulting client serves every
            // trigger for this instance's lifetime.
            messageServiceClient = new MessageService.MessageServiceClient(channelSupplier());
        }

        public async Task ShowMessageAsync(DeviceAddress messageAddress)
        {
            if (messageAddress == null) throw new ArgumentNullException(nameof(messageAddress));
            if ((ComponentType)messageAddress.ComponentType != ComponentType.Message)
                throw new InvalidDeviceAddressException(messageAddress, $"Invalid device component type. Type needs to be {ComponentType.Message}");
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                await messageServiceClient.TriggerAsync(messageAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), messageAddress);
                throw new Exception(rpcException.Message, rpcException);
            }
        }
    }
}
