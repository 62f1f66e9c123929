/*
 * Sends RGB lighting commands through the AMQP base class: level, on, off, toggle, colour, and
 * starting or stopping continuous dimming. Each method first checks that the address is not null
 * and is either a single RGB component or an RGB group. Except for the stop call, it then builds a
 * typed request message that carries the address and the command's settings. The message goes to
 * the inherited SendMessageAsync along with the text "RgbService", the method's own name and the
 * address. No state is kept between calls, so the methods can be called in any order.
 */
namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    using be.cyladex.g3.proto.endpoints;
    using global::RabbitMQ.Client;
    using Cyladex.Doip.Connection.Core.Exceptions;
    using Cyladex.Doip.Connection.Core.Interfaces;
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    internal class RgbClientService : AmqpServiceBase, IRgb
    {
        /// <summary>
        /// All connection, token, queue-name and retry suppliers are passed unchanged to
        /// AmqpServiceBase; this class adds no fields of its own.
        /// </summary>
        public RgbClientService(string outExchange, string routingKeyDoipProtocol, Func<IModel> connection, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<string> queueNameSupplier, Func<RetryPolicy> retryPolicy) : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
        }

        /// <summary>
        /// The default fade here is FadeSpeed.Fade1, while on, off and toggle default to
        /// FadeSpeed.Fade4.
        /// </summary>
        public Task GoToLevelAsync(DeviceAddress rgbAddress, int brightness, FadeSpeed fade = FadeSpeed.Fade1)
        {
            // Because the method is not async, this exception and the ones below are thrown
            // directly from the call rather than stored in the returned Task.
            if (rgbAddress is null)
            {
                throw new ArgumentNullException(nameof(rgbAddress));
            }

            // The address is rejected only when it matches neither Rgb nor RgbGroup, so one call
            // can target a single light or a whole group.
            if (rgbAddress.ComponentType != (int)ComponentType.Rgb && rgbAddress.ComponentType != (int)ComponentType.RgbGroup)
            {
                throw new InvalidDeviceAddressException(rgbAddress, $"Invalid device component type. Type needs to be {ComponentType.Rgb} or {ComponentType.RgbGroup}");
            }

            // The bounds are inclusive percentages: 0 and 100 pass, while -1 or 101 throws before
            // any message is built.
            if (brightness < 0 || brightness > 100)
            {
                throw new ArgumentOutOfRangeException($"brightness level can only be between 0% and 100%");
            }

            // The checked brightness goes into Level and the fade into Speed; when the caller
            // gives no fade, Speed is FadeSpeed.Fade1.
            RgbSetRequest request = new RgbSetRequest
            {
                Address = rgbAddress,
                Level = brightness,
                Speed = fade,
            };

            // nameof yields "GoToLevelAsync", and that text is what reaches SendMessageAsync as
            // the method name.
            return this.SendMessageAsync(request, "RgbService", nameof(this.GoToLevelAsync), rgbAddress);
        }

        public Task OffAsync(DeviceAddress rgbAddress, FadeSpeed fade = FadeSpeed.Fade4)
        {
            if (rgbAddress is null)
            {
                throw new ArgumentNullException(nameof(rgbAddress));
            }

            if (rgbAddress.ComponentType != (int)ComponentType.Rgb && rgbAddress.ComponentType != (int)ComponentType.RgbGroup)
            {
                throw new InvalidDeviceAddressException(rgbAddress, $"Invalid device component type. Type needs to be {ComponentType.Rgb} or {ComponentType.RgbGroup}");
            }

            // The off, on and toggle requests carry only the address and a fade speed, which falls
            // back to FadeSpeed.Fade4 when it is not given.
            RgbOffRequest request = new RgbOffRequest
            {
                Address = rgbAddress,
                Speed = fade,
            };

            return this.SendMessageAsync(request, "RgbService", nameof(this.OffAsync), rgbAddress);
        }

        public Task OnAsync(DeviceAddress rgbAddress, FadeSpeed fade = FadeSpeed.Fade4)
        {
            if (rgbAddress is null)
            {
                throw new ArgumentNullException(nameof(rgbAddress));
            }

            if (rgbAddress.ComponentType != (int)ComponentType.Rgb && rgbAddress.ComponentType != (int)ComponentType.RgbGroup)
            {
                throw new InvalidDeviceAddressException(rgbAddress, $"Invalid device component type. Type needs to be {ComponentType.Rgb} or {ComponentType.RgbGroup}");
            }

            RgbOnRequest request = new RgbOnRequest
            {
                Address = rgbAddress,
                Speed = fade,
            };

            return this.SendMessageAsync(request, "RgbService", nameof(this.OnAsync), rgbAddress);
        }

        public Task ToggleAsync(DeviceAddress rgbAddress, FadeSpeed fade = FadeSpeed.Fade4)
        {
            if (rgbAddress is null)
            {
                throw new ArgumentNullException(nameof(rgbAddress));
            }

            if (rgbAddress.ComponentType != (int)ComponentType.Rgb && rgbAddress.ComponentType != (int)ComponentType.RgbGroup)
            {
                throw new InvalidDeviceAddressException(rgbAddress, $"Invalid device component type. Type needs to be {ComponentType.Rgb} or {ComponentType.RgbGroup}");
            }

            // The toggle request has the same shape as on and off; only its message type and the
            // sent method name differ.
            RgbToggleRequest request = new RgbToggleRequest
            {
                Address = rgbAddress,
                Speed = fade,
            };

            return this.SendMessageAsync(request, "RgbService", nameof(this.ToggleAsync), rgbAddress);
        }

        /// <summary>
        /// The colour channels are bytes, so the type already keeps each one in 0 to 255 and no
        /// range check is needed; for example, (255, 0, 0) is passed through as-is.
        /// </summary>
        public Task SetColorAsync(DeviceAddress rgbAddress, byte redValue, byte greenValue, byte blueValue)
        {
            if (rgbAddress is null)
            {
                throw new ArgumentNullException(nameof(rgbAddress));
            }

            if (rgbAddress.ComponentType != (int)ComponentType.Rgb && rgbAddress.ComponentType != (int)ComponentType.RgbGroup)
            {
                throw new InvalidDeviceAddressException(rgbAddress, $"Invalid device component type. Type needs to be {ComponentType.Rgb} or {ComponentType.RgbGroup}");
            }

            // Each argument is assigned to its own named channel, so the order of the initialisers
            // does not change which value goes to which colour.
            RgbSetColorRequest request = new RgbSetColorRequest
            {
                Address = rgbAddress,
                Color = new RgbValue
                {
                    Red = redValue,
                    Blue = blueValue,
                    Green = greenValue,
                },
            };

            return this.SendMessageAsync(request, "RgbService", nameof(this.SetColorAsync), rgbAddress);
        }

        public Task StartContinuousBrightnessAsync(DeviceAddress rgbAddress, LevelDirection direction)
        {
            if (rgbAddress is null)
            {
                throw new ArgumentNullException(nameof(rgbAddress));
            }

            if (rgbAddress.ComponentType != (int)ComponentType.Rgb && rgbAddress.ComponentType != (int)ComponentType.RgbGroup)
            {
                throw new InvalidDeviceAddressException(rgbAddress, $"Invalid device component type. Type needs to be {ComponentType.Rgb} or {ComponentType.RgbGroup}");
            }

            // Only the direction is sent, with no target level or speed; the dimming runs until
            // StopContinuousBrightnessAsync is called for the same address.
            RgbContinuesDimmingRequest request = new RgbContinuesDimmingRequest
            {
                Address = rgbAddress,
                Direction = direction,
            };

            return this.SendMessageAsync(request, "RgbService", nameof(this.StartContinuousBrightnessAsync), rgbAddress);
        }

        public Task StopContinuousBrightnessAsync(DeviceAddress rgbAddress)
        {
            if (rgbAddress is null)
            {
                throw new ArgumentNullException(nameof(rgbAddress));
            }

            if (rgbAddress.ComponentType != (int)ComponentType.Rgb && rgbAddress.ComponentType != (int)ComponentType.RgbGroup)
            {
                throw new InvalidDeviceAddressException(rgbAddress, $"Invalid device component type. Type needs to be {ComponentType.Rgb} or {ComponentType.RgbGroup}");
            }

            // Unlike the other RGB commands, no request object is built: the bare address is the
            // payload as well as the target.
            return this.SendMessageAsync(rgbAddress, "RgbService", nameof(this.StopContinuousBrightnessAsync), rgbAddress);
        }
    }
}
