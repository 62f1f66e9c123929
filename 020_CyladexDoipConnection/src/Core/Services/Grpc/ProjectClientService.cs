using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyladex.Doip.Connection.Extensions;
using be.cyladex.g3.proto.endpoints;
using Grpc.Core;
using Google.Protobuf.WellKnownTypes;
using Cyladex.Doip.Connection.Core.Exceptions;

using Cyladex.Doip.Connection.Core.Interfaces;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    /// <summary>
    /// Bus-interface queries. Unlike the device clients these calls take no device address, so
    /// denials are reported with a null address.
    /// </summary>
    internal sealed class ProjectClientService : ServiceBase, Cyladex.Doip.Connection.Core.Interfaces.IProject
    {
        /// <summary>
        /// Generated project-info client, built from the channel once in the constructor.
        /// </summary>
        private readonly ProjectInfoService.ProjectInfoServiceClient _projectClient;

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="channel">
        ///     The communication channel that this client will use to send communication messages to the
        ///     connect server
        /// </param>
        /// <param name="tokenSupplier">Token supplier to retrieve authentication token</param>
        /// <param name="retryPolicy">A function which creates a retry policy when no other retry policy has been set.</param>
        public ProjectClientService(Func<ChannelBase> channel, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<RetryPolicy> retryPolicy)
            : base(tokenSupplier, retryPolicy)
        {
            // The channel factory is called once for each instance.
            _projectClient = new ProjectInfoService.ProjectInfoServiceClient(channel());
        }



        /// <summary>
        ///     Starts the active interface search.
        /// </summary>
        /// <param name="busses">
        ///     The busses to search on.
        /// </param>
        /// <param name="requiredInterfaceType">
        ///     The required interface type.
        /// </param>
        /// <returns>
        ///     An observable that provides the ActiveInterfaceSearchInfo whenever one becomes available.
        /// </returns>
        /// <exception cref="ArgumentNullException">The passed arguments are null.</exception>
        /// <exception cref="AuthorizationException">The user can't authenticate.</exception>
        public async Task<IObservable<InterfaceSearchInfo>> StartActiveInterfaceSearchAsync(List<byte> busses, InterfaceType requiredInterfaceType = InterfaceType.None)
        {
            // The token is fetched before the stream is opened.
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            var startInterfaceRequest = new InterfaceSearchRequest
            {
                InterfaceType = requiredInterfaceType
                
            };
            // Each bus byte is widened to int for the repeated BusId field; for example, bytes 1
            // and 3 become [1, 3]. A null list throws here.
            startInterfaceRequest.BusId.AddRange(busses.Select(x=> (int) x));

            // Unlike the other calls, the stream is opened without a try/catch, so gRPC errors
            // reach subscribers through the observable rather than becoming an
            // AuthorizationException.
            var stream = _projectClient.StartActiveInterfaceSearch(startInterfaceRequest, metaData);

            var observable = stream.AsObservable();

            return observable;
        }

        
        
        
        
        
        /// <summary>
        ///     Stops the active interface search.
        /// </summary>
        /// <returns>
        ///     An awaitable task.
        /// </returns>
        /// <exception cref="AuthorizationException">The user can't authenticate.</exception>
        public async Task StopActiveInterfaceSearchAsync()
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // Stopping sends an Empty message, so it is not tied to any particular search.
                await _projectClient.StopActiveInterfaceSearchAsync(new Empty(), metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), null);

                throw new Exception(rpcException.Message, rpcException);
            }
        }

        
        /// <summary>
        ///     Gets interface information of found or lost search results automatically.
        /// </summary>
        /// <returns>
        ///     An observable that provides the ActiveInterfaceSearchInfo whenever one becomes available.
        /// </returns>
        /// <exception cref="AuthorizationException">The user can't authenticate.</exception>
        public async Task<IObservable<InterfaceSearchInfo>> GetInterfaceInfoOfFoundOrLostAsync()
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // Opening the stream does not wait for the server, so errors that arrive later
                // come through the observable and not through this catch.
                var stream = _projectClient.GetInterfaceInfoOfFoundOrLost(new Empty(), metaData);

                var observable = stream.AsObservable();

                return observable;
            }
            catch (RpcException rpcException)
            {
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), null);

                throw new Exception(rpcException.Message, rpcException);
            }
        }
        
        

       

        /// <summary>
        ///     Gets project interface informations.
        /// </summary>
        /// <param name="busses">
        ///     The busses to search on.
        /// </param>
        /// <param name="requiredInterfaceType">
        ///     The required interface type.
        /// </param>
        /// <returns>
        ///     A Task with a GetProjectInterfaceInfosResponse.
        /// </returns>
        /// <exception cref="AuthorizationException">The user can't authenticate.</exception>
        public async Task<GetProjectInterfaceInfosResponse> GetProjectInterfaceInfosAsync(byte centalUnitNumber, List<byte> busses = null, InterfaceType requiredInterfaceType = InterfaceType.None)
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            GetProjectInterfaceInfosRequest request;
            // A central unit number of 255 leaves CentralUnitNumber unset, which means the request
            // is not limited to one unit; any other value is sent as the unit number.
            if(centalUnitNumber != 255)
                request = new GetProjectInterfaceInfosRequest
                {
                    CentralUnitNumber = centalUnitNumber,
                    InterfaceType = requiredInterfaceType
                };
            else
                request = new GetProjectInterfaceInfosRequest
                {
                    InterfaceType = requiredInterfaceType
                };

            // A null bus list leaves Busses unset, while an empty list sends an empty BusList, so
            // the two reach the server as different requests.
            if (busses != null)
            {
                request.Busses = new BusList();
                // Bus bytes are widened to int, the same way as in the search request.
                request.Busses.BusId.AddRange(busses.Select(x=> (int) x));
            }

            try
            {
                return await _projectClient.GetProjectInterfaceInfosAsync(request, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                // The denial carries no address, because this request is not about a single
                // device.
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"),null);
                
                throw new Exception(rpcException.Message, rpcException);
            }
        }
    }
}
