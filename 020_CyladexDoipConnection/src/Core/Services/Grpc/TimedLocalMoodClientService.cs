/*
 * Sends on, off and toggle commands to a timed local mood over gRPC, in the same order in each of
 * the three methods: check that the address is non-null and has the TimedLocalMood component type,
 * add authorization metadata from the token supplier, make one RPC and translate an RpcException.
 * Unlike the timed-function service, the AuthorizationException raised on PermissionDenied also
 * carries the device address, so the refused address travels with the exception.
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
    internal sealed class TimedLocalMoodClientService : ServiceBase, ITimedLocalMood
    {
        #region Constructors

        /// <summary>
        /// channel() is invoked once, so the instance keeps one client for its lifetime.
        /// </summary>
        public TimedLocalMoodClientService(Func<ChannelBase> channel,
                                           Func<CancellationToken, Task<System.Tuple<string, string>>> tokenSupplier,
                                           Func<RetryPolicy> retryPolicy) :
            base(tokenSupplier, retryPolicy)
        {
            _timedLocalMoodClient = new TimedLocalMoodService.TimedLocalMoodServiceClient(channel());
        }

        #endregion Constructors

        #region Methods

        public async Task OnAsync(DeviceAddress timedLocalMoodAddress)
        {
            if (timedLocalMoodAddress is null) throw new ArgumentNullException(nameof(timedLocalMoodAddress));
            // A DeviceAddress of any other component type, for example a timed function, is
            // rejected before any token is fetched or call is made.
            if (timedLocalMoodAddress.ComponentType != (int)ComponentType.TimedLocalMood)
                throw new InvalidDeviceAddressException(timedLocalMoodAddress,
                                                        "Invalid device component type. Type needs to be " +
                                                        ComponentType.TimedLocalMood);

            // CancellationToken.None means a slow token supplier cannot be cancelled from here;
            // this holds for all three methods.
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier, CancellationToken.None)
                                           .ConfigureAwait(false);
            try
            {
                await _timedLocalMoodClient.SetOnAsync(timedLocalMoodAddress, metaData)
                                           .ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                // The fourth argument puts the refused address into the exception; isguest must
                // parse as a boolean for this exception to be built, and any other status becomes
                // a plain Exception wrapping the RpcException.
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                                                     ex.Trailers.GetValue("username"), timedLocalMoodAddress);
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task OffAsync(DeviceAddress timedLocalMoodAddress)
        {
            if (timedLocalMoodAddress is null) throw new ArgumentNullException(nameof(timedLocalMoodAddress));
            if (timedLocalMoodAddress.ComponentType != (int) ComponentType.TimedLocalMood)
                throw new InvalidDeviceAddressException(timedLocalMoodAddress,
                                                        "Invalid device component type. Type needs to be " +
                                                        ComponentType.TimedLocalMood);

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier, CancellationToken.None)
                                           .ConfigureAwait(false);
            try
            {
                // SetOffAsync takes the same address message as SetOnAsync, so the two methods
                // differ only in which RPC they invoke.
                await _timedLocalMoodClient.SetOffAsync(timedLocalMoodAddress, metaData)
                                           .ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                                                     ex.Trailers.GetValue("username"), timedLocalMoodAddress);
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task ToggleAsync(DeviceAddress timedLocalMoodAddress)
        {
            if (timedLocalMoodAddress is null) throw new ArgumentNullException(nameof(timedLocalMoodAddress));
            if (timedLocalMoodAddress.ComponentType != (int) ComponentType.TimedLocalMood)
                throw new InvalidDeviceAddressException(timedLocalMoodAddress,
                                                        "Invalid device component type. Type needs to be " +
                                                        ComponentType.TimedLocalMood);

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier, CancellationToken.None)
                                           .ConfigureAwait(false);
            try
            {
                // Only the address is sent, and the method returns no result, so the state after
                // the toggle is not reported to the caller.
                await _timedLocalMoodClient.ToggleAsync(timedLocalMoodAddress, metaData)
                                           .ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                                                     ex.Trailers.GetValue("username"), timedLocalMoodAddress);
                throw new Exception(ex.Message, ex);
            }
        }

        #endregion Methods

        #region Fields

        /// <summary>
        /// Shared by all three methods and built once from the constructor's channel.
        /// </summary>
        private readonly TimedLocalMoodService.TimedLocalMoodServiceClient _timedLocalMoodClient;

        #endregion Fields
    }
}
