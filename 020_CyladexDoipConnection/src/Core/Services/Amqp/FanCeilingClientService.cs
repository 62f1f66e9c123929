/*
 * Sends commands to a ceiling fan device: off, set speed, cycle speed and two forms of toggle.
 * Every method first rejects a null address and any address whose component type is not Fan. It
 * then passes a message to the base class's SendMessageAsync with the service name, its own method
 * name and the address. OffAsync sends the bare address as the body; the others wrap it in a
 * request message with their extra value. No reply is read back, and each method returns the send
 * task.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf;
using Cyladex.Doip.Connection.Core.Exceptions;
using Interfaces = Cyladex.Doip.Connection.Core.Interfaces;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    internal sealed class FanCeilingClientService : AmqpServiceBase, Interfaces.IFanCeiling
    {
        /// <summary>
        /// Unlike the chart and clock clients, this takes no response stream, since none of its
        /// commands reads a reply.
        /// </summary>
        public FanCeilingClientService(
            string outExchange,
            string routingKeyDoipProtocol,
            Func<RabbitMQ.Client.IModel> connection,
            Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
            Func<string> queueNameSupplier,
            Func<RetryPolicy> retryPolicy
        )
            : base(
                outExchange,
                routingKeyDoipProtocol,
                connection,
                tokenSupplier,
                queueNameSupplier,
                retryPolicy)
        {
        }

        /// <summary>
        /// Not async, so validation errors throw directly from the call instead of faulting the
        /// returned task.
        /// </summary>
        public Task OffAsync(DeviceAddress fanCeilingAddress)
        {
            if (fanCeilingAddress is null)
                throw new ArgumentNullException(nameof(fanCeilingAddress));

            if (fanCeilingAddress.ComponentType != (int)ComponentType.Fan)
                throw new InvalidDeviceAddressException(fanCeilingAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.Fan.ToString()}");

            // The address alone is the body here, since switching off needs no further value.
            return SendMessageAsync(fanCeilingAddress, nameof(FanCeilingService), nameof(OffAsync),
                fanCeilingAddress);
        }

        public Task SetFanSpeedAsync(DeviceAddress fanCeilingAddress, FanSpeed fanSpeed)
        {
            if (fanCeilingAddress is null)
                throw new ArgumentNullException(nameof(fanCeilingAddress));

            if (fanCeilingAddress.ComponentType != (int)ComponentType.Fan)
                throw new InvalidDeviceAddressException(fanCeilingAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.Fan.ToString()}");

            // The speed goes into the request next to the address, as given.
            var request = new SetFanCeilingSpeedRequest {Address = fanCeilingAddress, Speed = fanSpeed};
            return SendMessageAsync(request, nameof(FanCeilingService), nameof(SetFanSpeedAsync), fanCeilingAddress);
        }

        public Task CycleAsync(DeviceAddress fanCeilingAddress, CycleDirection cycleDirection)
        {
            if (fanCeilingAddress is null)
                throw new ArgumentNullException(nameof(fanCeilingAddress));

            if (fanCeilingAddress.ComponentType != (int)ComponentType.Fan)
                throw new InvalidDeviceAddressException(fanCeilingAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.Fan.ToString()}");

            // The direction value is sent as given; this code does not compute the resulting
            // speed.
            var request = new CycleFanCeilingSpeedRequest
                {Address = fanCeilingAddress, CycleDirection = cycleDirection};
            return SendMessageAsync(request, nameof(FanCeilingService), nameof(CycleAsync), fanCeilingAddress);
        }

        /// <summary>
        /// This overload fills LastSpeed with an empty ToggleFanCeilingLastSpeed, while the
        /// overload below fills SetSpeed with the given speed. Both send the same method name, so
        /// the two are told apart only by which field is filled.
        /// </summary>
        public Task ToggleAsync(DeviceAddress fanCeilingAddress)
        {
            if (fanCeilingAddress is null)
                throw new ArgumentNullException(nameof(fanCeilingAddress));

            if (fanCeilingAddress.ComponentType != (int)ComponentType.Fan)
                throw new InvalidDeviceAddressException(fanCeilingAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.Fan.ToString()}");

            var request = new ToggleFanCeilingRequest
                {Address = fanCeilingAddress, LastSpeed = new ToggleFanCeilingLastSpeed()};
            return SendMessageAsync(request, nameof(FanCeilingService), nameof(ToggleAsync), fanCeilingAddress);
        }

        /// <summary>
        /// Same checks as the other toggle; here the speed travels inside ToggleFanCeilingSetSpeed
        /// rather than directly on the request.
        /// </summary>
        public Task ToggleAsync(DeviceAddress fanCeilingAddress, FanSpeed fanSpeed)
        {
            if (fanCeilingAddress is null)
                throw new ArgumentNullException(nameof(fanCeilingAddress));

            if (fanCeilingAddress.ComponentType != (int)ComponentType.Fan)
                throw new InvalidDeviceAddressException(fanCeilingAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.Fan.ToString()}");

            var request = new ToggleFanCeilingRequest
            {
                Address = fanCeilingAddress, SetSpeed = new ToggleFanCeilingSetSpeed {Speed = fanSpeed}
            };
            return SendMessageAsync(request, nameof(FanCeilingService), nameof(ToggleAsync), fanCeilingAddress);
        }
    }
}
