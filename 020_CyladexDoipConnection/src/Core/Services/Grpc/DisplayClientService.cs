/*
 * Wraps the generated display gRPC client so callers can switch a display off or on, send it a
 * text message, and list displays. Each call follows the same path: check the address where one is
 * given, build fresh call metadata from the token supplier, send the request, then translate any
 * RpcException. A PermissionDenied status becomes an AuthorizationException built from the status
 * detail and the "isguest" and "username" trailers. Any other status is rethrown as a plain
 * Exception that wraps the original. The two listing methods also ask for the caller's token id
 * and use it to find the caller's own display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using Grpc.Core;
using Google.Protobuf.WellKnownTypes;
using grpc=global::Grpc.Core;
using Google.Protobuf.Collections;
using System.Threading;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Extensions;
using Cyladex.Doip.Connection.Core.Exceptions;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    internal sealed class DisplayClientService : ServiceBase, IDisplay
    {
        /// <summary>
        /// Built once in the constructor and reused by every method, so all calls from this
        /// instance share one channel.
        /// </summary>
        private readonly DisplayService.DisplayServiceClient _displayClient;
        /// <summary>
        /// A single static empty request body serves every GetDisplays call from every instance of
        /// this class.
        /// </summary>
        private static readonly Empty EMPTY = new Empty();
        public DisplayClientService(Func<grpc::ChannelBase> channelSupplier,
            Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
            Func<RetryPolicy> retryPolicy) : base(tokenSupplier,retryPolicy)
        {
            // The supplier is invoked only here, so a channel it would return later is never
            // picked up by this instance.
            _displayClient = new DisplayService.DisplayServiceClient(channelSupplier());
        }

        public async Task DisplayOffAsync(DeviceAddress displayAddress)
        {
            if (displayAddress == null) throw new ArgumentNullException(nameof(displayAddress));
            // The address must name a Display component. The check runs before any token is
            // fetched, so a wrong address costs no network work.
            if ((ComponentType)displayAddress.ComponentType != ComponentType.Display)
                throw new InvalidDeviceAddressException(displayAddress,$"Invalid device component type. Type needs to be {ComponentType.Display}");
            // Metadata is built anew for each call, so each request carries the token the supplier
            // returns at that moment.
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                await _displayClient.DisplayOffAsync(displayAddress, metaData).ConfigureAwait(false);
            }
            catch(RpcException rpcException)
            {
                // Only PermissionDenied is translated, using the trailers plus the refused
                // address. Every other status, Unauthenticated included, is wrapped in a plain
                // Exception that keeps the RpcException as its inner exception.
                if (rpcException.Status.StatusCode == grpc.StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail,bool.Parse(rpcException.Trailers.GetValue("isguest")),rpcException.Trailers.GetValue("username"),displayAddress);
                throw new Exception(rpcException.Message,rpcException);
            }
        }

        public async Task DisplayOnAsync(DeviceAddress displayAddress)
        {
            if (displayAddress == null) throw new ArgumentNullException(nameof(displayAddress));
            if ((ComponentType)displayAddress.ComponentType != ComponentType.Display)
                throw new InvalidDeviceAddressException(displayAddress,$"Invalid device component type. Type needs to be {ComponentType.Display}");
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                await _displayClient.DisplayOnAsync(displayAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                if (rpcException.Status.StatusCode == grpc.StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), displayAddress);
                throw new Exception(rpcException.Message, rpcException);
            }
        }

        public async Task<List<DisplayInfo>> GetDisplaysAsync(bool excludeCurrent = false)
        {
            // addTokenId asks for the token id as an extra "jwtId" entry. It identifies which
            // listed display belongs to this caller.
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier,addTokenId:true);
            // The id is copied out first and its entry then removed. The request below carries
            // only the remaining authorization entries, while the id stays available for local
            // matching.
            var tokenId = metaData.Get("jwtId").Value;
            metaData.Remove(metaData.Get("jwtId"));
            try
            {
                DisplayListResponse result = await _displayClient.GetDisplaysAsync(EMPTY, metaData).ConfigureAwait(false);
                // Each display's TokenId is compared with the caller's. For displays with ids "a"
                // and "b" and a caller id "a", true returns only "b" and false returns both.
                if (excludeCurrent)
                    return result.Displays.Where(x => x.TokenId != tokenId).ToList();
                return result.Displays.ToList();
            }
            catch (RpcException rpcException)
            {
                if (rpcException.Status.StatusCode == grpc.StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"));
                throw new Exception(rpcException.Message, rpcException);
            }
        }

        public async Task<DisplayInfo> GetcurrentDisplayAsync()
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier, addTokenId: true);
            var tokenId = metaData.Get("jwtId").Value;
            metaData.Remove(metaData.Get("jwtId"));
            try
            {
                DisplayListResponse result = await _displayClient.GetDisplaysAsync(EMPTY, metaData).ConfigureAwait(false);
                // If several displays share the caller's token id, the first in server order wins.
                // No match throws DisplayNotFoundException, which is not an RpcException and so
                // leaves the handler below unchanged.
                DisplayInfo diplay = result.Displays.Where(x => x.TokenId == tokenId).FirstOrDefault(); 
                if(diplay is null)
                    throw new DisplayNotFoundException($"Could not find display registred to token {tokenId}");
                return diplay;
            }
            catch (RpcException rpcException)
            {
                if (rpcException.Status.StatusCode == grpc.StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"));
                throw new Exception(rpcException.Message, rpcException);
            }
        }
        public async Task SendMessageAsync(DeviceAddress displayAddress, string content)
        {
            if (displayAddress == null) throw new ArgumentNullException(nameof(displayAddress));
            if ((ComponentType)displayAddress.ComponentType != ComponentType.Display)
                throw new InvalidDeviceAddressException(displayAddress, $"Invalid device component type. Type needs to be {ComponentType.Display}");
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            // The address and the text travel together in one request. The content is not checked
            // here and reaches the generated message as given.
            var request = new SendMessageRequest()
            {
                Address = displayAddress,
                Content = content
            };
            try
            {
                await _displayClient.SendMessageAsync(request, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                if (rpcException.Status.StatusCode == grpc.StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), displayAddress);
                throw new Exception(rpcException.Message, rpcException);
            }
        }
    }
}
