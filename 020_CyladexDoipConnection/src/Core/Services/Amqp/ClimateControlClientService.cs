using System;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using RabbitMQ.Client;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Extensions;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    /// <summary>
    /// Implements IClimateControl; every method requires ComponentType.SenorControl on the address
    /// it is given.
    /// </summary>
    internal class ClimateControlClientService : AmqpServiceBase, IClimateControl
    {
        /// <summary>
        /// Takes the same six parameters as AudioClientService and forwards them unchanged; the
        /// delegates are only invoked later, not here.
        /// </summary>
        public ClimateControlClientService(string outExchange, string routingKeyDoipProtocol, Func<IModel> connection,
            Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<string> queueNameSupplier, Func<RetryPolicy> retryPolicy) : base(
            outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
        }

  
		/// <summary>
		/// No method here is marked async, so an invalid address throws to the caller
		/// synchronously. cycleDirection is assigned directly to the request, with no mapping,
		/// unlike the audio cycle call, which converts to its own enum.
		/// </summary>
		public Task CycleFanSpeedAsync(DeviceAddress climateControlAddress, CycleDirection cycleDirection)
        {
            if (climateControlAddress == null)
            {
                throw new ArgumentNullException(nameof(climateControlAddress));
            }

            // ComponentType on the address is a uint, hence the cast. For example, passing an
            // AudioZone address here throws InvalidDeviceAddressException naming SenorControl.
            if (climateControlAddress.ComponentType != (uint)ComponentType.SenorControl)
            {
                throw new InvalidDeviceAddressException(climateControlAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.SenorControl}");
            }

            var request = new CycleFanSpeedRequest
            {
                Address = climateControlAddress,
                Direction = cycleDirection
            };

            return SendMessageAsync(request, "ClimateControlService", "CycleFanSpeedAsync",
                climateControlAddress);
        }

        /// <summary>
        /// Same validation and shape as CycleFanSpeedAsync, but builds a CycleClimateModeRequest.
        /// </summary>
        public Task CycleClimateModeAsync(DeviceAddress climateControlAddress, CycleDirection cycleDirection)
        {
            if (climateControlAddress == null)
            {
                throw new ArgumentNullException(nameof(climateControlAddress));
            }

            if (climateControlAddress.ComponentType != (uint)ComponentType.SenorControl)
            {
                throw new InvalidDeviceAddressException(climateControlAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.SenorControl}");
            }

            var request = new CycleClimateModeRequest
            {
                Address = climateControlAddress,
                Direction = cycleDirection
            };

            return SendMessageAsync(request, "ClimateControlService", "CycleClimateModeAsync",
                climateControlAddress);
        }

        /// <summary>
        /// Builds a CyclePresetRequest, while the name string sent stays "CyclePresetModeAsync",
        /// matching the method rather than the request type.
        /// </summary>
        public Task CyclePresetModeAsync(DeviceAddress climateControlAddress, CycleDirection cycleDirection)
        {
            if (climateControlAddress == null)
            {
                throw new ArgumentNullException(nameof(climateControlAddress));
            }

            if (climateControlAddress.ComponentType != (uint)ComponentType.SenorControl)
            {
                throw new InvalidDeviceAddressException(climateControlAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.SenorControl}");
            }

            var request = new CyclePresetRequest
            {
                Address = climateControlAddress,
                Direction = cycleDirection
            };

            return SendMessageAsync(request, "ClimateControlService", "CyclePresetModeAsync",
                climateControlAddress);
        }

		/// <summary>
		/// PowerOffAsync, PowerOnAsync and TogglePowerAsync send the validated address itself as
		/// the message and differ only in the method-name string.
		/// </summary>
		public Task PowerOffAsync(DeviceAddress climateControlAddress)
        {
            if (climateControlAddress == null)
            {
                throw new ArgumentNullException(nameof(climateControlAddress));
            }

            if (climateControlAddress.ComponentType != (uint)ComponentType.SenorControl)
            {
                throw new InvalidDeviceAddressException(climateControlAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.SenorControl}");
            }

         
          

            return SendMessageAsync(climateControlAddress, "ClimateControlService", "PowerOffAsync",
                climateControlAddress);
        }

        public Task PowerOnAsync(DeviceAddress climateControlAddress)
        {
            if (climateControlAddress == null)
            {
                throw new ArgumentNullException(nameof(climateControlAddress));
            }

            if (climateControlAddress.ComponentType != (uint)ComponentType.SenorControl)
            {
                throw new InvalidDeviceAddressException(climateControlAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.SenorControl}");
            }

           

            return SendMessageAsync(climateControlAddress, "ClimateControlService", "PowerOnAsync",
                climateControlAddress);
        }

        /// <summary>
        /// climateMode is copied into the request as given; this method refuses no ClimateMode
        /// value.
        /// </summary>
        public Task SetClimateModeAsync(DeviceAddress climateControlAddress, ClimateMode climateMode)
        {
            if (climateControlAddress == null)
            {
                throw new ArgumentNullException(nameof(climateControlAddress));
            }

            if (climateControlAddress.ComponentType != (uint)ComponentType.SenorControl)
            {
                throw new InvalidDeviceAddressException(climateControlAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.SenorControl}");
            }

            var request = new SetClimateModeRequest
            {
                Address = climateControlAddress,
                ClimateMode = climateMode
            };

            return SendMessageAsync(request, "ClimateControlService", "SetClimateModeAsync",
                climateControlAddress);
        }

        /// <summary>
        /// Builds a SetSpeedModeRequest from fanSpeed. The name string sent is "SetFanSpeedAsync",
        /// not the request type's name.
        /// </summary>
        public Task SetFanSpeedAsync(DeviceAddress climateControlAddress, FanSpeed fanSpeed)
        {
            if (climateControlAddress == null)
            {
                throw new ArgumentNullException(nameof(climateControlAddress));
            }

            if (climateControlAddress.ComponentType != (uint)ComponentType.SenorControl)
            {
                throw new InvalidDeviceAddressException(climateControlAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.SenorControl}");
            }

            var request = new SetSpeedModeRequest
            {
                Address = climateControlAddress,
                Speed = fanSpeed
            };

            return SendMessageAsync(request, "ClimateControlService", "SetFanSpeedAsync",
                climateControlAddress);
        }

        public Task SetPresetModeAsync(DeviceAddress climateControlAddress, PresetMode presetMode)
        {
            if (climateControlAddress == null)
            {
                throw new ArgumentNullException(nameof(climateControlAddress));
            }

            if (climateControlAddress.ComponentType != (uint)ComponentType.SenorControl)
            {
                throw new InvalidDeviceAddressException(climateControlAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.SenorControl}");
            }

            // Manual is refused because, as the exception text says, that preset is reserved for
            // manual changes of the target; every other PresetMode passes. The check runs after
            // the address checks, so a bad address is reported first.
            if (presetMode == PresetMode.Manual)
            {
                throw new InvalidPresetModeException(presetMode, 
                    $@"Cannot change the preset mode to manual. Preset reserved when manually changing the target");

            }

            var request = new SetPresetModeRequest
            {
                Address = climateControlAddress,
                PresetMode = presetMode
            };

            return SendMessageAsync(request, "ClimateControlService", "SetPresetModeAsync",
                climateControlAddress);
        }

        /// <summary>
        /// Any PresetMode is accepted here, Manual included; only SetPresetModeAsync refuses
        /// Manual.
        /// </summary>
        public Task SetPresetTemperatureAsync(DeviceAddress climateControlAddress, PresetMode presetMode, Temperature temperature)
        {
            if (climateControlAddress == null)
            {
                throw new ArgumentNullException(nameof(climateControlAddress));
            }

            if (climateControlAddress.ComponentType != (uint)ComponentType.SenorControl)
            {
                throw new InvalidDeviceAddressException(climateControlAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.SenorControl}");
            }

            if (temperature == null)
            {
                throw new ArgumentNullException(nameof(temperature));
            }

            var request = new SetPresetTemperatureRequest
            {
                Address = climateControlAddress,
                PresetMode = presetMode,
                Temperature = temperature.ToDoipValue()
            };

            return SendMessageAsync(request, "ClimateControlService", "SetPresetTemperatureAsync",
                climateControlAddress);
        }

        public Task SetTargetTemperatureAsync(DeviceAddress climateControlAddress, Temperature temperature)
        {
            if (climateControlAddress == null)
            {
                throw new ArgumentNullException(nameof(climateControlAddress));
            }

            if (climateControlAddress.ComponentType != (uint)ComponentType.SenorControl)
            {
                throw new InvalidDeviceAddressException(climateControlAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.SenorControl}");
            }

            if (temperature == null)
            {
                throw new ArgumentNullException(nameof(temperature));
            }

            // Same conversion as in SetPresetTemperatureAsync, but with no preset mode, so the
            // request carries only the address and the converted temperature.
            var request = new SetTargetTemperatureRequest
            {
                Address = climateControlAddress,
                Temperature = temperature.ToDoipValue()
            };

            return SendMessageAsync(request, "ClimateControlService", "SetTargetTemperatureAsync",
                climateControlAddress);
        }

		/// <summary>
		/// stepSize defaults to 1 and is copied into IncrementSteps unchecked, so zero or negative
		/// counts are sent as given. For example, StepTargetTemperatureAsync(addr, dir) sends
		/// IncrementSteps = 1, and passing 3 sends 3.
		/// </summary>
		public Task StepTargetTemperatureAsync(DeviceAddress climateControlAddress, StepDirection direction, int stepSize = 1)
        {
            if (climateControlAddress == null)
            {
                throw new ArgumentNullException(nameof(climateControlAddress));
            }

            if (climateControlAddress.ComponentType != (uint)ComponentType.SenorControl)
            {
                throw new InvalidDeviceAddressException(climateControlAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.SenorControl}");
            }
            // direction is assigned as given, with no mapping to another enum.
            var request = new StepTargetTemperatureRequest
            {
                Address = climateControlAddress,
                Direction = direction,
                IncrementSteps = stepSize
            };

            return SendMessageAsync(request, "ClimateControlService", "StepTargetTemperatureAsync",
                climateControlAddress);
        }

		/// <summary>
		/// Reads no current power state; it only validates the address and sends it under the name
		/// "TogglePowerAsync".
		/// </summary>
		public Task TogglePowerAsync(DeviceAddress climateControlAddress)
        {
            if (climateControlAddress == null)
            {
                throw new ArgumentNullException(nameof(climateControlAddress));
            }

            if (climateControlAddress.ComponentType != (uint)ComponentType.SenorControl)
            {
                throw new InvalidDeviceAddressException(climateControlAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.SenorControl}");
            }

     

            return SendMessageAsync(climateControlAddress, "ClimateControlService", "TogglePowerAsync",
                climateControlAddress);
        }
    }
}
