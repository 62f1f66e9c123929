/*
 * Sends preset-control commands for one device over AMQP through the shared base class. Each
 * public method first checks that the address is not null and that its component type is
 * SenorControl, then hands a payload to SendMessageAsync. The payload is either the bare address
 * (power commands) or a request message that wraps the address together with a mode, value or
 * direction. The service name and the operation name are built with nameof, so they are the
 * literal strings "PresetControlService" and the calling method's name. The class keeps no state
 * of its own; every call is independent.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    internal class PresetControlClientService : AmqpServiceBase, IPresetControl
    {
        /// <summary>
        /// Passes all transport dependencies to the base class unchanged; this class adds no
        /// fields.
        /// </summary>
        public PresetControlClientService(
            string outExchange,
            string routingKeyDoipProtocol, Func<RabbitMQ.Client.IModel> connection, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<string> queueNameSupplier, Func<RetryPolicy> retryPolicy)
            : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
        }

        public Task PowerOnAsync(DeviceAddress deviceAddress)
        {
            // The method is not async, so this exception and the type check below are thrown
            // straight to the caller before any Task exists.
            if (deviceAddress == null) throw new ArgumentNullException(nameof(deviceAddress));
            // ComponentType is stored as an int on the address, so the enum is cast for
            // comparison; any other value, such as Process, is rejected before anything is sent.
            if (deviceAddress.ComponentType != (int)ComponentType.SenorControl)
                throw new InvalidDeviceAddressException(deviceAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.SenorControl}");

            // The payload is the address itself. Because nameof yields literal names, renaming
            // this method or the referenced service type changes the operation string that is
            // sent.
            return SendMessageAsync(deviceAddress, nameof(PresetControlService),
               nameof(PowerOnAsync), address: deviceAddress);
        }

        public Task PowerOffAsync(DeviceAddress deviceAddress)
        {
            if (deviceAddress == null) throw new ArgumentNullException(nameof(deviceAddress));
            if (deviceAddress.ComponentType != (int)ComponentType.SenorControl)
                throw new InvalidDeviceAddressException(deviceAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.SenorControl}");

            // Same shape as PowerOnAsync; only the operation name differs.
            return SendMessageAsync(deviceAddress, nameof(PresetControlService),
               nameof(PowerOffAsync), address: deviceAddress);
        }

        public Task TogglePowerAsync(DeviceAddress deviceAddress)
        {
            if (deviceAddress == null) throw new ArgumentNullException(nameof(deviceAddress));
            if (deviceAddress.ComponentType != (int)ComponentType.SenorControl)
                throw new InvalidDeviceAddressException(deviceAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.SenorControl}");

            // Same shape as PowerOnAsync; only the operation name differs.
            return SendMessageAsync(deviceAddress, nameof(PresetControlService),
               nameof(TogglePowerAsync), address: deviceAddress);
        }

        public Task SetPresetModeAsync(DeviceAddress presetControlAddress, PresetMode presetMode)
        {
            if (presetControlAddress == null) throw new ArgumentNullException(nameof(presetControlAddress));
            // The preset checks run before the component-type check, so an address of the wrong
            // type combined with Manual raises InvalidPresetModeException, not
            // InvalidDeviceAddressException.
            if (presetMode == PresetMode.Manual)
                throw new InvalidPresetModeException(PresetMode.Manual,
                    $"Cannot change the preset mode to manual. Preset reserved when manually changing the target");
            if (presetMode == PresetMode.Eco)
                throw new InvalidPresetModeException(PresetMode.Eco,
                    $"Cannot change the preset mode to eco. Unsupported preset");
            if (presetControlAddress.ComponentType != (int)ComponentType.SenorControl)
                throw new InvalidDeviceAddressException(presetControlAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.SenorControl}");

            // Only a mode that passed the Manual and Eco checks reaches this request.
            var request = new SetPresetControlPresetModeRequest { Address = presetControlAddress, PresetMode = presetMode };
            return SendMessageAsync(request, nameof(PresetControlService),
               nameof(SetPresetModeAsync), address: presetControlAddress);
        }

        public Task SetPresetValueAsync(DeviceAddress deviceAddress, PresetMode presetMode, float value)
        {
            if (deviceAddress == null) throw new ArgumentNullException(nameof(deviceAddress));
            // Same preset rules and check order as SetPresetModeAsync: Manual and Eco are refused
            // before the address type is checked.
            if (presetMode == PresetMode.Manual)
                throw new InvalidPresetModeException(PresetMode.Manual,
                    $"Cannot change the preset mode to manual. Preset reserved when manually changing the target");
            if (presetMode == PresetMode.Eco)
                throw new InvalidPresetModeException(PresetMode.Eco,
                    $"Cannot change the preset mode to eco. Unsupported preset");
            if (deviceAddress.ComponentType != (int)ComponentType.SenorControl)
                throw new InvalidDeviceAddressException(deviceAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.SenorControl}");

            // The value is forwarded as given; no range check is made here, so for example a
            // negative value is sent unchanged.
            var request = new SetPresetTargetRequest { Address = deviceAddress, PresetMode = presetMode, Value = value };
            return SendMessageAsync(request, nameof(PresetControlService),
               nameof(SetPresetValueAsync), address: deviceAddress);
        }

        public Task SetTargetValueAsync(DeviceAddress deviceAddress, float value)
        {
            if (deviceAddress == null) throw new ArgumentNullException(nameof(deviceAddress));
            if (deviceAddress.ComponentType != (int)ComponentType.SenorControl)
                throw new InvalidDeviceAddressException(deviceAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.SenorControl}");

            // Unlike the preset setters, no preset mode is involved, so only the address is
            // validated.
            var request = new SetPresetControlTargetRequest
            {
                Address = deviceAddress,
                Value = value
            };

            return SendMessageAsync(request, nameof(PresetControlService),
               nameof(SetTargetValueAsync), address: deviceAddress);
        }

        public Task CyclePresetModeAsync(DeviceAddress deviceAddress, CycleDirection cycleDirection)
        {
            if (deviceAddress == null) throw new ArgumentNullException(nameof(deviceAddress));
            if (deviceAddress.ComponentType != (int)ComponentType.SenorControl)
                throw new InvalidDeviceAddressException(deviceAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.SenorControl}");

            // The direction is not validated and is sent as given.
            var request = new CyclePresetControlPresetRequest
            {
                Address = deviceAddress,
                Direction = cycleDirection
            };

            return SendMessageAsync(request, nameof(PresetControlService),
               nameof(CyclePresetModeAsync), address: deviceAddress);
        }

        public Task StepTargetValueAsync(DeviceAddress deviceAddress, StepDirection direction, int stepSize = 1)
        {
            if (deviceAddress == null) throw new ArgumentNullException(nameof(deviceAddress));
            if (deviceAddress.ComponentType != (int)ComponentType.SenorControl)
                throw new InvalidDeviceAddressException(deviceAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.SenorControl}");

            // stepSize defaults to 1 and is not range-checked; 0 or a negative count goes into
            // IncrementSteps unchanged.
            var request = new StepPresetControlTargetRequest
            {
                Address = deviceAddress,
                Direction = direction,
                IncrementSteps = stepSize
            };

            return SendMessageAsync(request, nameof(PresetControlService),
               nameof(StepTargetValueAsync), address: deviceAddress);
        }
    }
}
