/*
 * Wraps the generated user-management gRPC client. It sets a user context from a PIN code,
 * destroys it, and asks whether the caller may reach one or many device addresses. Each method
 * builds fresh authorization metadata from the token supplier before its call. Error handling
 * differs by method: the PIN call maps Unauthenticated to AuthenticationException, and the access
 * check maps PermissionDenied to AuthorizationException. The remaining calls let an RpcException
 * reach the caller unwrapped.
 */
using System;
using System.Collections.Generic;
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
    internal class UserManagementClientService : ServiceBase, IUserManagement
    {
        private readonly UserManagementService.UserManagementServiceClient _userManagementServiceClient;
        public UserManagementClientService(Func<grpc::ChannelBase> channelSupplier,
            Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
            Func<RetryPolicy> retryPolicy) : base(tokenSupplier, retryPolicy)
        {
            _userManagementServiceClient = new UserManagementService.UserManagementServiceClient(channelSupplier());
        }

        public async Task<GuidResponse> SetUserContextByPinCodeAsync(string pinCode)
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                // The PIN code is passed through unchecked. Generated protobuf setters reject
                // null, so a null code throws only after the metadata has been built.
                return await _userManagementServiceClient.SetUserContextByPinCodeAsync(new SetUserContextByPinCodeRequest() { PinCode = pinCode }, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                // Here Unauthenticated, not PermissionDenied, is the translated status, and it
                // yields an AuthenticationException with only the status detail. A
                // PermissionDenied status falls through to the plain wrapper below.
                if (rpcException.Status.StatusCode == grpc.StatusCode.Unauthenticated)
                    throw new AuthenticationException(rpcException.Status.Detail);
                throw new Exception(rpcException.Message, rpcException);
            }
        }

        public async Task<IEnumerable<AccessToComponentResult>> HasAccessToComponentsAsync(List<DeviceAddress> deviceAddresses)
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            var request = new HasAccessToComponentsRequest();
            // The repeated field's Add copies every element of the list into the request. An empty
            // list sends a request with no addresses, and a null list throws before any call.
            request.DeviceAddresses.Add(deviceAddresses);
            var response = await _userManagementServiceClient.HasAccessToComponentsAsync(request, metaData).ConfigureAwait(false);
            return response.AccessToComponents;
        }

        public async Task<bool> HasAccessToComponentAsync(DeviceAddress deviceAddress)
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            // The answer comes back as a flag. An RpcException from this call is not caught and
            // reaches the caller as it is.
            var response = await _userManagementServiceClient.HasAccessToComponentAsync(deviceAddress, metaData).ConfigureAwait(false);
            return response.HasAccess;
        }

        public async Task CheckAccessToComponentAsync(DeviceAddress deviceAddress)
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                // Unlike HasAccessToComponentAsync, a refusal shows up as an exception.
                // PermissionDenied becomes an AuthorizationException with the guest flag, the user
                // name and the refused address.
                await _userManagementServiceClient.CheckAccessToComponentAsync(deviceAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                if (rpcException.Status.StatusCode == grpc.StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), deviceAddress);
                throw new Exception(rpcException.Message, rpcException);
            }
        }

        public async Task DestroyUserContextAsync()
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            await _userManagementServiceClient.DestroyUserContextAsync(new Empty(), metaData).ConfigureAwait(false);
        }
    }
}
