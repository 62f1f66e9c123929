/*
 * Sends on, off and toggle commands to a timed-function device over gRPC. Each of the three
 * methods runs the same sequence: reject a null address or one whose ComponentType is not
 * TimedFunction, build authorization metadata from the token supplier, make one RPC, and translate
 * an RpcException. Validation runs before the token fetch, so a bad address never triggers a token
 * request.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Extensions;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    internal sealed class TimedFunctionClientService : ServiceBase, ITimedFunction
    {
        #region Constructors

        /// <summary>
        /// The channel factory runs once here; all three methods share the client built on that
        /// channel.
        /// </summary>
        public TimedFunctionClientService(Func<ChannelBase> channel,
                                          Func<CancellationToken, Task<System.Tuple<string, string>>> tokenSupplier,
                                          Func<RetryPolicy> retryPolicy) :
            base(tokenSupplier, retryPolicy)
        {
            _timedFunctionClient = new TimedFunctionService.TimedFunctionServiceClient(channel());
        }

        #endregion Constructors

        #region Methods

        public async Task OnAsync(DeviceAddress timedFunctionAddress)
        {
            if (timedFunctionAddress is null) throw new ArgumentNullException(nameof(timedFunctionAddress));
            // The enum is cast to int for the comparison with the address's component type; an
            // address for any other component, such as a TimedLocalMood, is rejected with an
            // InvalidDeviceAddressException naming the expected type.
            if (timedFunctionAddress.ComponentType != (int) ComponentType.TimedFunction)
                throw new InvalidDeviceAddressException(timedFunctionAddress,
                                                        "Invalid device component type. Type needs to be " +
                                                        ComponentType.TimedFunction);

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier, CancellationToken.None)
                                           .ConfigureAwait(false);
            try
            {
                // The address message itself is the request, and nothing is returned to the
                // caller.
                await _timedFunctionClient.SetOnAsync(timedFunctionAddress, metaData)
                                          .ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                // PermissionDenied becomes an AuthorizationException from the status detail and
                // the isguest and username trailers, without the device address; isguest must
                // parse as a boolean for it to be built. Every other status is wrapped in a plain
                // Exception with the RpcException inside.
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                                                     ex.Trailers.GetValue("username"));
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task OffAsync(DeviceAddress timedFunctionAddress)
        {
            if (timedFunctionAddress is null) throw new ArgumentNullException(nameof(timedFunctionAddress));
            if (timedFunctionAddress.ComponentType != (int) ComponentType.TimedFunction)
                throw new InvalidDeviceAddressException(timedFunctionAddress,
                                                        "Invalid device component type. Type needs to be " +
                                                        ComponentType.TimedFunction);

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier, CancellationToken.None)
                                           .ConfigureAwait(false);
            try
            {
                // Same sequence as OnAsync with only the RPC changed, so a change to validation or
                // error mapping has to be made in all three methods.
                await _timedFunctionClient.SetOffAsync(timedFunctionAddress, metaData)
                                          .ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                                                     ex.Trailers.GetValue("username"));
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task ToggleAsync(DeviceAddress timedFunctionAddress)
        {
            if (timedFunctionAddress is null) throw new ArgumentNullException(nameof(timedFunctionAddress));
            if (timedFunctionAddress.ComponentType != (int) ComponentType.TimedFunction)
                throw new InvalidDeviceAddressException(timedFunctionAddress,
                                                        "Invalid device component type. Type needs to be " +
                                                        ComponentType.TimedFunction);

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier, CancellationToken.None)
                                           .ConfigureAwait(false);
            try
            {
                // As in the other two methods, only the address is sent, and the state after the
                // toggle is not returned to the caller.
                await _timedFunctionClient.ToggleAsync(timedFunctionAddress, metaData)
                                          .ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                                                     ex.Trailers.GetValue("username"));
                throw new Exception(ex.Message, ex);
            }
        }

        #endregion Methods

        #region Fields

        /// <summary>
        /// Built once from the constructor's channel and used by all three commands.
        /// </summary>
        private readonly TimedFunctionService.TimedFunctionServiceClient _timedFunctionClient;

        #endregion Fields
    }
}
