/*
 * Switches a general mood device on over gRPC. OnAsync rejects a null address or one whose
 * component type is not GeneralMood and attaches authorization metadata from the inherited token
 * supplier before calling SetOnAsync. A PermissionDenied status becomes an AuthorizationException,
 * and any other RpcException becomes a wrapping Exception.
 */
using be.cyladex.g3.proto.endpoints;
using System;
using static be.cyladex.g3.proto.endpoints.GeneralMoodService;
using System.Threading;
using System.Threading.Tasks;
using Grpc.Core;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Extensions;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    internal class GeneralMoodClientService : ServiceBase, IGeneralMood
    {
        private readonly GeneralMoodServiceClient _generalMoodClient;

        public GeneralMoodClientService(Func<ChannelBase> channel, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<RetryPolicy> retryPolicy) : base(tokenSupplier, retryPolicy)
        {
            // The channel supplier is called once, so the client stays on that channel for the
            // object's lifetime.
            _generalMoodClient = new GeneralMoodServiceClient(channel());
        }

        public async Task OnAsync(DeviceAddress generalMoodAddress)
        {
            if (generalMoodAddress == null) throw new ArgumentNullException(nameof(generalMoodAddress));
            if (generalMoodAddress.ComponentType != (int)ComponentType.GeneralMood) throw new InvalidDeviceAddressException(generalMoodAddress, $"Invalid device component type. Type needs to be {ComponentType.GeneralMood.ToString()}");

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                await _generalMoodClient.SetOnAsync(generalMoodAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex) when (ex.Status.StatusCode == StatusCode.PermissionDenied)
            {
                // bool.Parse needs the server's isguest trailer to hold boolean text such as
                // "true".
                throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")), ex.Trailers.GetValue("username"), generalMoodAddress);
            }
            catch (RpcException ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
    }
}
