/*
 * Sends climate-control commands for one device address at a time, turning each call into a single
 * unary gRPC request. Every method takes the same path: it rejects a null address (and a null
 * temperature where one is taken), rejects addresses whose ComponentType is not 17, builds call
 * metadata with authorization from the base class's token supplier, and then awaits the RPC. A
 * PermissionDenied reply becomes an AuthorizationException built from the status detail and the
 * isguest and username trailers. Any other RpcException is rethrown as a plain Exception that
 * wraps it. The methods share only the one generated client created in the constructor and keep no
 * other state, so the code needs no particular call order.
 */
using Grpc.Core;
using System;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Extensions;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    /// <summary>
    /// Implements IClimateControl by handing each call to the remote service. ServiceBase receives
    /// the token supplier and retry policy, and provides the _tokenSupplier that every method here
    /// reads when it builds metadata.
    /// </summary>
    internal sealed class ClimateControlClientService : ServiceBase, IClimateControl
    {
        /// <summary>
        /// Created once in the constructor and shared by all methods; because it is readonly, the
        /// channel it talks over cannot be replaced after construction.
        /// </summary>
        private readonly ClimateControlService.ClimateControlServiceClient _climateControlClient;

        /// <summary>
        /// The channel factory is invoked once, here, so every later call reuses that one channel;
        /// the token supplier and retry policy are only forwarded to the base constructor.
        /// </summary>
        public ClimateControlClientService(Func<ChannelBase> channel,
            Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
            Func<RetryPolicy> retryPolicy) : base(tokenSupplier, retryPolicy)
        {
            _climateControlClient = new ClimateControlService.ClimateControlServiceClient(channel());
        }

        /// <summary>
        /// The DeviceAddress itself is the request message for this RPC, so no wrapper request is
        /// built, unlike in the mode and temperature methods.
        /// </summary>
        public async Task PowerOnAsync(DeviceAddress deviceAddress)
        {
            if (deviceAddress == null)
                throw new ArgumentNullException(nameof(deviceAddress));

            // The literal 17 is the only accepted ComponentType, while the message text comes from
            // Enum.GetName, so the test and the text are separate values. Example: an address with
            // ComponentType 3 never reaches the network and throws InvalidDeviceAddressException.
            if (deviceAddress.ComponentType != 17)
                throw new InvalidDeviceAddressException(deviceAddress, "Invalid device component type. Type needs to be " + Enum.GetName(typeof(ComponentType), ComponentType.SenorControl));

            // Metadata is built before the try block, so an exception from the token supplier or
            // AddAuthorization propagates unchanged rather than through the RpcException mapping
            // below; ConfigureAwait(false) lets the continuation run without returning to a
            // captured synchronization context.
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                await _climateControlClient.SetPowerOnAsync(deviceAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcEx)
            {
                // Only PermissionDenied is turned into a domain exception. Boolean.Parse accepts
                // just true or false, ignoring case. If the isguest trailer is absent, GetValue
                // yields null and Parse throws ArgumentNullException in place of the
                // AuthorizationException; any other text gives FormatException.
                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcEx.Status.Detail, Boolean.Parse(rpcEx.Trailers.GetValue("isguest")), rpcEx.Trailers.GetValue("username"), deviceAddress);
                // Every other status, such as Unavailable or DeadlineExceeded, is wrapped in a
                // base Exception that keeps the RpcException as InnerException, so callers that
                // need the status code must unwrap it.
                throw new Exception(rpcEx.Message, rpcEx);
            }
        }

        /// <summary>
        /// Uses the same validation and error mapping as PowerOnAsync, again sending the address
        /// directly as the request.
        /// </summary>
        public async Task PowerOffAsync(DeviceAddress deviceAddress)
        {
            if (deviceAddress == null)
                throw new ArgumentNullException(nameof(deviceAddress));

            if (deviceAddress.ComponentType != 17)
                throw new InvalidDeviceAddressException(deviceAddress, "Invalid device component type. Type needs to be " + Enum.GetName(typeof(ComponentType), ComponentType.SenorControl));

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                await _climateControlClient.SetPowerOffAsync(deviceAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcEx)
            {
                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcEx.Status.Detail, Boolean.Parse(rpcEx.Trailers.GetValue("isguest")), rpcEx.Trailers.GetValue("username"), deviceAddress);
                throw new Exception(rpcEx.Message, rpcEx);
            }
        }

        /// <summary>
        /// The request carries only the address; this method neither reads nor sends the current
        /// power state.
        /// </summary>
        public async Task TogglePowerAsync(DeviceAddress deviceAddress)
        {
            if (deviceAddress == null)
                throw new ArgumentNullException(nameof(deviceAddress));

            if (deviceAddress.ComponentType != 17)
                throw new InvalidDeviceAddressException(deviceAddress, "Invalid device component type. Type needs to be " + Enum.GetName(typeof(ComponentType), ComponentType.SenorControl));

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                await _climateControlClient.TogglePowerAsync(deviceAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcEx)
            {
                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcEx.Status.Detail, Boolean.Parse(rpcEx.Trailers.GetValue("isguest")), rpcEx.Trailers.GetValue("username"), deviceAddress);
                throw new Exception(rpcEx.Message, rpcEx);
            }
        }

        /// <summary>
        /// The climateMode value goes into the request without any range check, so any enum value,
        /// including one outside the defined members, reaches the server.
        /// </summary>
        public async Task SetClimateModeAsync(DeviceAddress deviceAddress, ClimateMode climateMode)
        {
            if (deviceAddress == null)
                throw new ArgumentNullException(nameof(deviceAddress));

            if (deviceAddress.ComponentType != 17)
                throw new InvalidDeviceAddressException(deviceAddress, "Invalid device component type. Type needs to be " + Enum.GetName(typeof(ComponentType), ComponentType.SenorControl));

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                var request = new SetClimateModeRequest { Address = deviceAddress, ClimateMode = climateMode };
                await _climateControlClient.SetClimateModeAsync(request, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcEx)
            {
                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcEx.Status.Detail, Boolean.Parse(rpcEx.Trailers.GetValue("isguest")), rpcEx.Trailers.GetValue("username"), deviceAddress);
                throw new Exception(rpcEx.Message, rpcEx);
            }
        }

        /// <summary>
        /// Only the address and a direction are sent, so which mode follows, and what happens at
        /// either end of the list, is not decided on this side.
        /// </summary>
        public async Task CycleClimateModeAsync(DeviceAddress deviceAddress, CycleDirection cycleDirection)
        {
            if (deviceAddress == null)
                throw new ArgumentNullException(nameof(deviceAddress));

            if (deviceAddress.ComponentType != 17)
                throw new InvalidDeviceAddressException(deviceAddress, "Invalid device component type. Type needs to be " + Enum.GetName(typeof(ComponentType), ComponentType.SenorControl));

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                var request = new CycleClimateModeRequest { Address = deviceAddress, Direction = cycleDirection };
                await _climateControlClient.CycleClimateModeAsync(request, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcEx)
            {
                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcEx.Status.Detail, Boolean.Parse(rpcEx.Trailers.GetValue("isguest")), rpcEx.Trailers.GetValue("username"), deviceAddress);
                throw new Exception(rpcEx.Message, rpcEx);
            }
        }

        /// <summary>
        /// The fan speed travels in a SetSpeedModeRequest under its Speed field; the RPC name and
        /// the request type name differ, so keep both in mind when the service definition changes.
        /// </summary>
        public async Task SetFanSpeedAsync(DeviceAddress deviceAddress, FanSpeed fanSpeed)
        {
            if (deviceAddress == null)
                throw new ArgumentNullException(nameof(deviceAddress));

            if (deviceAddress.ComponentType != 17)
                throw new InvalidDeviceAddressException(deviceAddress, "Invalid device component type. Type needs to be " + Enum.GetName(typeof(ComponentType), ComponentType.SenorControl));

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                var request = new SetSpeedModeRequest { Address = deviceAddress, Speed = fanSpeed };
                await _climateControlClient.SetFanSpeedAsync(request, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcEx)
            {
                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcEx.Status.Detail, Boolean.Parse(rpcEx.Trailers.GetValue("isguest")), rpcEx.Trailers.GetValue("username"), deviceAddress);
                throw new Exception(rpcEx.Message, rpcEx);
            }
        }

        /// <summary>
        /// Has the same shape as CycleClimateModeAsync, but uses CycleFanSpeedRequest and the
        /// CycleFanSpeedAsync RPC.
        /// </summary>
        public async Task CycleFanSpeedAsync(DeviceAddress deviceAddress, CycleDirection cycleDirection)
        {
            if (deviceAddress == null)
                throw new ArgumentNullException(nameof(deviceAddress));

            if (deviceAddress.ComponentType != 17)
                throw new InvalidDeviceAddressException(deviceAddress, "Invalid device component type. Type needs to be " + Enum.GetName(typeof(ComponentType), ComponentType.SenorControl));

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                var request = new CycleFanSpeedRequest { Address = deviceAddress, Direction = cycleDirection };
                await _climateControlClient.CycleFanSpeedAsync(request, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcEx)
            {
                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcEx.Status.Detail, Boolean.Parse(rpcEx.Trailers.GetValue("isguest")), rpcEx.Trailers.GetValue("username"), deviceAddress);
                throw new Exception(rpcEx.Message, rpcEx);
            }
        }

        public async Task SetPresetModeAsync(DeviceAddress deviceAddress, PresetMode presetMode)
        {
            if (deviceAddress == null)
                throw new ArgumentNullException(nameof(deviceAddress));

            if (deviceAddress.ComponentType != 17)
                throw new InvalidDeviceAddressException(deviceAddress, "Invalid device component type. Type needs to be " + Enum.GetName(typeof(ComponentType), ComponentType.SenorControl));

            // Manual is refused before any network work because, as the message says, that preset
            // is reserved for manual target changes. Here the check runs after the address checks,
            // so an address with the wrong ComponentType combined with Manual reports the address
            // error first.
            if (presetMode == PresetMode.Manual)
                throw new InvalidPresetModeException(PresetMode.Manual, $"Cannot change the preset mode to manual. Preset reserved when manually changing the target");

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                // After the Manual check, every other PresetMode value is accepted on this side
                // and placed in the request as given.
                var request = new SetPresetModeRequest { Address = deviceAddress, PresetMode = presetMode };
                await _climateControlClient.SetPresetModeAsync(request, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcEx)
            {
                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcEx.Status.Detail, Boolean.Parse(rpcEx.Trailers.GetValue("isguest")), rpcEx.Trailers.GetValue("username"), deviceAddress);
                throw new Exception(rpcEx.Message, rpcEx);
            }
        }

        /// <summary>
        /// Validates in a different order from SetPresetModeAsync: null address, null temperature,
        /// Manual preset, and only then ComponentType.
        /// </summary>
        public async Task SetPresetTemperatureAsync(DeviceAddress deviceAddress, PresetMode presetMode, Temperature temperature)
        {
            if (deviceAddress == null)
                throw new ArgumentNullException(nameof(deviceAddress));

            if (temperature == null)
                throw new ArgumentNullException(nameof(temperature));

            // Because this check comes before the ComponentType test, an address with
            // ComponentType 3 combined with Manual throws InvalidPresetModeException here, whereas
            // SetPresetModeAsync would throw InvalidDeviceAddressException for the same input.
            if (presetMode == PresetMode.Manual)
                throw new InvalidPresetModeException(PresetMode.Manual, $"Cannot change the preset mode to manual. Preset reserved when manually changing the target");


            if (deviceAddress.ComponentType != 17)
                throw new InvalidDeviceAddressException(deviceAddress, "Invalid device component type. Type needs to be " + Enum.GetName(typeof(ComponentType), ComponentType.SenorControl));

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                var request = new SetPresetTemperatureRequest
                {
                    Address = deviceAddress,
                    PresetMode = presetMode,
                    Temperature = temperature.ToDoipValue(),
                };
                await _climateControlClient.SetPresetValueAsync(request, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcEx)
            {
                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcEx.Status.Detail, Boolean.Parse(rpcEx.Trailers.GetValue("isguest")), rpcEx.Trailers.GetValue("username"), deviceAddress);
                throw new Exception(rpcEx.Message, rpcEx);
            }
        }

        /// <summary>
        /// Unlike the preset methods, this one neither checks nor sends a PresetMode; only the
        /// address and the converted temperature go out.
        /// </summary>
        public async Task SetTargetTemperatureAsync(DeviceAddress deviceAddress, Temperature temperature)
        {
            if (deviceAddress == null)
                throw new ArgumentNullException(nameof(deviceAddress));

            if (temperature == null)
                throw new ArgumentNullException(nameof(temperature));

            if (deviceAddress.ComponentType != 17)
                throw new InvalidDeviceAddressException(deviceAddress, "Invalid device component type. Type needs to be " + Enum.GetName(typeof(ComponentType), ComponentType.SenorControl));

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                var request = new SetTargetTemperatureRequest
                {
                    Address = deviceAddress,
                    Temperature = temperature.ToDoipValue(),
                };
                await _climateControlClient.SetTargetTemperatureAsync(request, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcEx)
            {
                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcEx.Status.Detail, Boolean.Parse(rpcEx.Trailers.GetValue("isguest")), rpcEx.Trailers.GetValue("username"), deviceAddress);
                throw new Exception(rpcEx.Message, rpcEx);
            }
        }

        /// <summary>
        /// The Manual check from SetPresetModeAsync does not apply here, so nothing on this side
        /// stops cycling from landing on Manual.
        /// </summary>
        public async Task CyclePresetModeAsync(DeviceAddress deviceAddress, CycleDirection cycleDirection)
        {
            if (deviceAddress == null)
                throw new ArgumentNullException(nameof(deviceAddress));

            if (deviceAddress.ComponentType != 17)
                throw new InvalidDeviceAddressException(deviceAddress, "Invalid device component type. Type needs to be " + Enum.GetName(typeof(ComponentType), ComponentType.SenorControl));

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                var request = new CyclePresetRequest { Address = deviceAddress, Direction = cycleDirection };
                await _climateControlClient.CyclePresetModeAsync(request, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcEx)
            {
                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcEx.Status.Detail, Boolean.Parse(rpcEx.Trailers.GetValue("isguest")), rpcEx.Trailers.GetValue("username"), deviceAddress);
                throw new Exception(rpcEx.Message, rpcEx);
            }
        }

        /// <summary>
        /// stepSize defaults to 1 and is not range-checked, so 0 or a negative count is forwarded
        /// unchanged as IncrementSteps next to direction. Example: stepSize 3 sends IncrementSteps
        /// 3 with the chosen direction, while omitting it sends 1.
        /// </summary>
        public async Task StepTargetTemperatureAsync(DeviceAddress deviceAddress, StepDirection direction, int stepSize = 1)
        {
            if (deviceAddress == null)
                throw new ArgumentNullException(nameof(deviceAddress));

            if (deviceAddress.ComponentType != 17)
                throw new InvalidDeviceAddressException(deviceAddress, "Invalid device component type. Type needs to be " + Enum.GetName(typeof(ComponentType), ComponentType.SenorControl));

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                var request = new StepTargetTemperatureRequest
                {
                    Address = deviceAddress,
                    Direction = direction,
                    IncrementSteps = stepSize,
                };
                // Like every method here, this awaits the RPC only for completion or failure; no
                // response value is read or returned to the caller.
                await _climateControlClient.StepTargetTemperatureAsync(request, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcEx)
            {
                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(rpcEx.Status.Detail, Boolean.Parse(rpcEx.Trailers.GetValue("isguest")), rpcEx.Trailers.GetValue("username"), deviceAddress);
                throw new Exception(rpcEx.Message, rpcEx);
            }
        }
    }
}
