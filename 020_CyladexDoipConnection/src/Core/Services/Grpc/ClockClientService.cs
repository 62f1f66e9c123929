/*
 * Wraps the gRPC clock service. GetClocksAsync attaches authorization metadata obtained through
 * the token supplier, forwards the caller's request unchanged and returns the raw response.
 */
using System;
using System.Threading.Tasks;
using Google.Protobuf;
using Grpc.Core;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Extensions;
using ClockService = be.cyladex.g3.proto.endpoints.ClockService;
using GetClocksRequest = be.cyladex.g3.proto.endpoints.GetClocksRequest;
using GetClocksResponse = be.cyladex.g3.proto.endpoints.GetClocksResponse;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    internal class ClockClientService : ServiceBase, IClock
    {
        private readonly ClockService.ClockServiceClient _clockClient;

        public ClockClientService(
            Func<ChannelBase> channel,
            Func<System.Threading.CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
            Func<RetryPolicy> retryPolicy) : base(tokenSupplier, retryPolicy)
        {
            _clockClient = new ClockService.ClockServiceClient(channel());
        }

        public async Task<GetClocksResponse> GetClocksAsync(GetClocksRequest request)
        {
            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier)
                .ConfigureAwait(false);

            try
            {
                return await _clockClient.GetClocksAsync(request,metaData)
                    .ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                // PermissionDenied becomes an AuthorizationException built from the status detail
                // and the isguest and username trailers; isguest is read with bool.Parse, so it
                // must hold true or false text. Any other RpcException is rethrown as a plain
                // Exception with the same message, keeping the original as inner exception.
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")), ex.Trailers.GetValue("username"));

                throw new Exception(ex.Message, ex);
            }
        }
    }
}
