/*
 * Drives a preset control device over gRPC: powering it on, off or toggling it, choosing a preset
 * mode, setting a preset's value or the target directly, cycling modes and stepping the target.
 * Every method rejects a null address or one whose component type is not SenorControl, attaches
 * authorization metadata from the inherited token supplier and sends one request. Every method
 * translates errors the same way: PermissionDenied becomes an AuthorizationException built from
 * the status detail and the isguest and username trailers, and any other RpcException becomes a
 * plain Exception wrapping it. The two preset-mode methods also refuse Manual and Eco before
 * contacting the server.
 */
using be.cyladex.g3.proto.endpoints;
using System;
using System.Threading;
using System.Threading.Tasks;
using static be.cyladex.g3.proto.endpoints.PresetControlService;
using Grpc.Core;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Extensions;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    internal class PresetControlClientService : ServiceBase, IPresetControl
    {
        /// <summary>
        /// Created once from the channel supplied at construction and shared by every call below.
        /// </summary>
        private readonly PresetControlServiceClient _presetControlClient;

        public PresetControlClientService(Func<ChannelBase> channel, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<RetryPolicy> retryPolicy) : base(tokenSupplier, retryPolicy)
        {
            // channel() runs only here; the client then stays on that channel for the object's
            // lifetime.
            _presetControlClient = new PresetControlServiceClient(channel());
        }

        public async Task PowerOnAsync(DeviceAddress deviceAddress)
        {
            // Validation comes first, so a bad address never triggers a token request or an RPC.
            if (deviceAddress == null) throw new ArgumentNullException(nameof(deviceAddress));
            if (deviceAddress.ComponentType != (int)ComponentType.SenorControl) throw new InvalidDeviceAddressException(deviceAddress, $"Invalid device component type. Type needs to be {ComponentType.SenorControl.ToString()}");

            // Built outside the try, so failures of the token supplier are not wrapped by the
            // handlers below.
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                await _presetControlClient.SetPowerOnAsync(deviceAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex) when (ex.Status.StatusCode == StatusCode.PermissionDenied)
            {
                // bool.Parse expects the isguest trailer to hold text such as "true" or "False";
                // the address is carried so callers can tell which device was refused.
                throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")), ex.Trailers.GetValue("username"), deviceAddress);
            }
            catch (RpcException ex)
            {
                // The RpcException stays as InnerException, so its status code is still available;
                // exceptions of other types are not caught and pass through unchanged.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same flow as PowerOnAsync, sending SetPowerOffAsync instead.
        /// </summary>
        public async Task PowerOffAsync(DeviceAddress deviceAddress)
        {
            if (deviceAddress == null) throw new ArgumentNullException(nameof(deviceAddress));
            if (deviceAddress.ComponentType != (int)ComponentType.SenorControl) throw new InvalidDeviceAddressException(deviceAddress, $"Invalid device component type. Type needs to be {ComponentType.SenorControl.ToString()}");

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                await _presetControlClient.SetPowerOffAsync(deviceAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex) when (ex.Status.StatusCode == StatusCode.PermissionDenied)
            {
                throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")), ex.Trailers.GetValue("username"), deviceAddress);
            }
            catch (RpcException ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Only the address is sent; the client does not track or choose the resulting power state.
        /// </summary>
        public async Task TogglePowerAsync(DeviceAddress deviceAddress)
        {
            if (deviceAddress == null) throw new ArgumentNullException(nameof(deviceAddress));
            if (deviceAddress.ComponentType != (int)ComponentType.SenorControl) throw new InvalidDeviceAddressException(deviceAddress, $"Invalid device component type. Type needs to be {ComponentType.SenorControl.ToString()}");

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                await _presetControlClient.TogglePowerAsync(deviceAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex) when (ex.Status.StatusCode == StatusCode.PermissionDenied)
            {
                throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")), ex.Trailers.GetValue("username"), deviceAddress);
            }
            catch (RpcException ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task SetPresetModeAsync(DeviceAddress presetControlAddress, PresetMode presetMode)
        {
            if (presetControlAddress == null) throw new ArgumentNullException(nameof(presetControlAddress));
            // The mode checks run before the address type check, so a Manual request on a wrongly
            // typed address reports the mode error, not the address error.
            if (presetMode == PresetMode.Manual) throw new InvalidPresetModeException(PresetMode.Manual, "Cannot change the preset mode to manual. Preset reserved when manually changing the target");
            // Eco is rejected as well, so only the remaining PresetMode values ever reach the
            // server.
            if (presetMode == PresetMode.Eco) throw new InvalidPresetModeException(PresetMode.Eco, "Cannot change the preset mode to eco. Unsupported preset");
            if (presetControlAddress.ComponentType != (int)ComponentType.SenorControl) throw new InvalidDeviceAddressException(presetControlAddress, $"Invalid device component type. Type needs to be {ComponentType.SenorControl.ToString()}");

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // Mode and address travel together in one request message, whereas the power calls
                // send the address message itself.
                await _presetControlClient.SetPresetModeAsync(new SetPresetControlPresetModeRequest {Address = presetControlAddress, PresetMode = presetMode}, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex) when (ex.Status.StatusCode == StatusCode.PermissionDenied)
            {
                throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")), ex.Trailers.GetValue("username"), presetControlAddress);
            }
            catch (RpcException ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task SetPresetValueAsync(DeviceAddress deviceAddress, PresetMode presetMode, float value)
        {
            if (deviceAddress == null) throw new ArgumentNullException(nameof(deviceAddress));
            // Applies the same Manual and Eco exclusions, in the same order before the address
            // type check, as SetPresetModeAsync.
            if (presetMode == PresetMode.Manual) throw new InvalidPresetModeException(PresetMode.Manual, "Cannot change the preset mode to manual. Preset reserved when manually changing the target");
            if (presetMode == PresetMode.Eco) throw new InvalidPresetModeException(PresetMode.Eco, "Cannot change the preset mode to eco. Unsupported preset");
            if (deviceAddress.ComponentType != (int)ComponentType.SenorControl) throw new InvalidDeviceAddressException(deviceAddress, $"Invalid device component type. Type needs to be {ComponentType.SenorControl.ToString()}");

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // The float is forwarded unchanged, so for example 21.5 is sent as 21.5; no range
                // is checked on this side.
                await _presetControlClient.SetPresetValueAsync(new SetPresetTargetRequest {Address = deviceAddress, PresetMode = presetMode, Value = value}, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex) when (ex.Status.StatusCode == StatusCode.PermissionDenied)
            {
                throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")), ex.Trailers.GetValue("username"), deviceAddress);
            }
            catch (RpcException ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Sets the target directly without naming a preset, so no preset-mode check applies here.
        /// </summary>
        public async Task SetTargetValueAsync(DeviceAddress deviceAddress, float value)
        {
            if (deviceAddress == null) throw new ArgumentNullException(nameof(deviceAddress));
            if (deviceAddress.ComponentType != (int)ComponentType.SenorControl) throw new InvalidDeviceAddressException(deviceAddress, $"Invalid device component type. Type needs to be {ComponentType.SenorControl.ToString()}");

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // The request holds only the address and the value, with no mode, unlike
                // SetPresetValueAsync.
                await _presetControlClient.SetPresetControlTargetAsync(new SetPresetControlTargetRequest {Address = deviceAddress, Value = value}, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex) when (ex.Status.StatusCode == StatusCode.PermissionDenied)
            {
                throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")), ex.Trailers.GetValue("username"), deviceAddress);
            }
            catch (RpcException ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task CyclePresetModeAsync(DeviceAddress deviceAddress, CycleDirection cycleDirection)
        {
            if (deviceAddress == null) throw new ArgumentNullException(nameof(deviceAddress));
            if (deviceAddress.ComponentType != (int)ComponentType.SenorControl) throw new InvalidDeviceAddressException(deviceAddress, $"Invalid device component type. Type needs to be {ComponentType.SenorControl.ToString()}");

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // The client does not compute the next mode; it only sends the requested direction
                // with the address.
                await _presetControlClient.CyclePresetModeAsync(new CyclePresetControlPresetRequest {Address = deviceAddress, Direction = cycleDirection}, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex) when (ex.Status.StatusCode == StatusCode.PermissionDenied)
            {
                throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")), ex.Trailers.GetValue("username"), deviceAddress);
            }
            catch (RpcException ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// stepSize defaults to 1 and is sent as IncrementSteps, so a call without it asks for one
        /// step and a stepSize of 3 asks for three; neither its sign nor its size is checked here.
        /// </summary>
        public async Task StepTargetValueAsync(DeviceAddress deviceAddress, StepDirection direction, int stepSize = 1)
        {
            if (deviceAddress == null) throw new ArgumentNullException(nameof(deviceAddress));
            if (deviceAddress.ComponentType != (int)ComponentType.SenorControl) throw new InvalidDeviceAddressException(deviceAddress, $"Invalid device component type. Type needs to be {ComponentType.SenorControl.ToString()}");

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                await _presetControlClient.StepPresetControlTargetAsync(new StepPresetControlTargetRequest {Address = deviceAddress, Direction = direction, IncrementSteps = stepSize}, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex) when (ex.Status.StatusCode == StatusCode.PermissionDenied)
            {
                // Same trailer expectations as the other handlers: isguest must parse as a boolean
                // for the AuthorizationException to be built.
                throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")), ex.Trailers.GetValue("username"), deviceAddress);
            }
            catch (RpcException ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
    }
}
