/*
 * Controls a ceiling fan through a gRPC service: switching it off, setting a speed, stepping the
 * speed in a direction, and two kinds of toggle. Every method follows the same order: reject a
 * null address, reject an address whose ComponentType is not Fan, build authorization metadata
 * through the token supplier from ServiceBase, send one request, and translate a failing
 * RpcException. PermissionDenied turns into an AuthorizationException that names the address.
 * Every other RpcException is wrapped in a plain Exception with the original as inner exception.
 */
using System;
using System.Threading.Tasks;
using Grpc.Core;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Extensions;
using be.cyladex.g3.proto.endpoints;
using DeviceAddress = be.cyladex.g3.proto.endpoints.DeviceAddress;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    internal sealed class FanCeilingClientService : ServiceBase, IFanCeiling
    {
        /// <summary>
        /// Created once in the constructor from the channel factory and used by every method;
        /// channel() is invoked only there.
        /// </summary>
        private readonly FanCeilingService.FanCeilingServiceClient _fanCeilingClient;

        public FanCeilingClientService(
            Func<ChannelBase> channel,
            Func<System.Threading.CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
            Func<RetryPolicy> retryPolicy) : base(tokenSupplier, retryPolicy)
        {
            _fanCeilingClient = new FanCeilingService.FanCeilingServiceClient(channel());
        }

        /// <summary>
        /// OffAsync sends the bare address as its request, unlike the other methods, which wrap it
        /// in a request message.
        /// </summary>
        public async Task OffAsync(DeviceAddress fanCeilingAddress)
        {
            if (fanCeilingAddress == null)
                throw new ArgumentNullException(nameof(fanCeilingAddress));

            // ComponentType is stored as an int, so the enum is cast; a non-Fan address fails
            // before any token is requested.
            if (fanCeilingAddress.ComponentType != (int) ComponentType.Fan)
                throw new InvalidDeviceAddressException(fanCeilingAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.Fan.ToString()}");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier)
                .ConfigureAwait(false);

            try
            {
                await _fanCeilingClient.SetOffAsync(fanCeilingAddress, metaData)
                    .ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                // isguest is read with bool.Parse and must hold true or false text; username is
                // passed on as read, together with the refused address.
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail,
                        bool.Parse(ex.Trailers.GetValue("isguest")), ex.Trailers.GetValue("username"),
                        fanCeilingAddress);

                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// fanSpeed is passed on as given; no range or value check happens on this side.
        /// </summary>
        public async Task SetFanSpeedAsync(DeviceAddress fanCeilingAddress, FanSpeed fanSpeed)
        {
            if (fanCeilingAddress == null)
                throw new ArgumentNullException(nameof(fanCeilingAddress));

            if (fanCeilingAddress.ComponentType != (int) ComponentType.Fan)
                throw new InvalidDeviceAddressException(fanCeilingAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.Fan.ToString()}");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier)
                .ConfigureAwait(false);

            try
            {
                // The request is built inside the try, but only the remote call below can raise
                // the RpcException handled in the catch.
                var request = new SetFanCeilingSpeedRequest
                {
                    Address = fanCeilingAddress,
                    Speed = fanSpeed
                };
                await _fanCeilingClient.SetFanSpeedAsync(request, metaData)
                    .ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail,
                        bool.Parse(ex.Trailers.GetValue("isguest")), ex.Trailers.GetValue("username"),
                        fanCeilingAddress);

                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// CycleAsync sends only the direction; no current speed is sent, so the resulting speed is
        /// decided by the service.
        /// </summary>
        public async Task CycleAsync(DeviceAddress fanCeilingAddress, CycleDirection cycleDirection)
        {
            if (fanCeilingAddress == null)
                throw new ArgumentNullException(nameof(fanCeilingAddress));

            if (fanCeilingAddress.ComponentType != (int)ComponentType.Fan)
                throw new InvalidDeviceAddressException(fanCeilingAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.Fan.ToString()}");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier)
                .ConfigureAwait(false);

            try
            {
                var request = new CycleFanCeilingSpeedRequest
                {
                    Address = fanCeilingAddress,
                    CycleDirection = cycleDirection
                };
                await _fanCeilingClient.CycleAsync(request, metaData)
                    .ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail,
                        bool.Parse(ex.Trailers.GetValue("isguest")), ex.Trailers.GetValue("username"),
                        fanCeilingAddress);

                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// This overload toggles with an empty ToggleFanCeilingLastSpeed, so the request names no
        /// speed. The overload below toggles with SetSpeed holding the given speed.
        /// </summary>
        public async Task ToggleAsync(DeviceAddress fanCeilingAddress)
        {
            if (fanCeilingAddress == null)
                throw new ArgumentNullException(nameof(fanCeilingAddress));

            if (fanCeilingAddress.ComponentType != (int)ComponentType.Fan)
                throw new InvalidDeviceAddressException(fanCeilingAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.Fan.ToString()}");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier)
                .ConfigureAwait(false);

            try
            {
                // LastSpeed is set to a new, empty message; each toggle request built in this
                // class sets exactly one of LastSpeed or SetSpeed.
                var request = new ToggleFanCeilingRequest
                {
                    Address = fanCeilingAddress,
                    LastSpeed = new ToggleFanCeilingLastSpeed()
                };
                await _fanCeilingClient.ToggleAsync(request, metaData)
                    .ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail,
                        bool.Parse(ex.Trailers.GetValue("isguest")), ex.Trailers.GetValue("username"),
                        fanCeilingAddress);

                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same checks and error mapping as the other methods; the request carries SetSpeed with
        /// fanSpeed instead of LastSpeed.
        /// </summary>
        public async Task ToggleAsync(DeviceAddress fanCeilingAddress, FanSpeed fanSpeed)
        {
            if (fanCeilingAddress == null)
                throw new ArgumentNullException(nameof(fanCeilingAddress));

            if (fanCeilingAddress.ComponentType != (int)ComponentType.Fan)
                throw new InvalidDeviceAddressException(fanCeilingAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.Fan.ToString()}");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier)
                .ConfigureAwait(false);

            try
            {
                var request = new ToggleFanCeilingRequest
                {
                    Address = fanCeilingAddress,
                    SetSpeed = new ToggleFanCeilingSetSpeed
                    {
                        Speed = fanSpeed
                    }
                };
                await _fanCeilingClient.ToggleAsync(request, metaData)
                    .ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail,
                        bool.Parse(ex.Trailers.GetValue("isguest")), ex.Trailers.GetValue("username"),
                        fanCeilingAddress);

                throw new Exception(ex.Message, ex);
            }
        }
    }
}
