using System;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Extensions;
using Cyladex.Doip.Connection.Core.Interfaces;
using static be.cyladex.g3.proto.endpoints.DimOnRequest.Types;
using static be.cyladex.g3.proto.endpoints.DimToggleRequest.Types;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    using be.cyladex.g3.proto;
    using be.cyladex.g3.proto.endpoints;
    using RabbitMQ.Client;
    using System.Reactive.Linq;
    /// <summary>
    /// Represents the implementation of the client side dimmer service methods that sends AMQP messages based on the Dimmer.proto file.
    /// See https://developers.google.com/protocol-buffers/docs/proto3#services on how these service methods look because 
    /// the actual service and service methods don't exist.
    /// </summary>
    internal sealed class DimmerClientService : AmqpServiceBase, IDimmer
    {
        /// <summary>
        /// The factory delegates are handed to the base unchanged; this service adds no state of
        /// its own and never listens for replies, so every method only completes or fails on the
        /// send.
        /// </summary>
        public DimmerClientService(string outExchange, string routingKeyDoipProtocol, Func<IModel> connection, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<string> queueNameSupplier, Func<RetryPolicy> retryPolicy)
            : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
        }

        #region Public Methods
        /// <summary>
        /// Sets the level of a <see cref="Dimmer"/> or used on a <see cref="DimmerGroup"/>.
        /// </summary>
        /// <param name="dimmerAddress">The dimmer address.</param>
        /// <param name="level">The new level.</param>
        /// <param name="fade">The fade speed.</param>
        /// <returns></returns>
        public Task SetLevelAsync(DeviceAddress dimmerAddress, int level, FadeSpeed fade = FadeSpeed.Fade1)
        {
            if (dimmerAddress == null)
                throw new ArgumentNullException(nameof(dimmerAddress));

            // Only single dimmers and dimmer groups are accepted; any other component type is
            // rejected before anything is sent, so a wrong address never reaches the broker.
            if (dimmerAddress.ComponentType != (int)ComponentType.Dimmer && dimmerAddress.ComponentType != (int)ComponentType.DimmerGroup)
                throw new InvalidDeviceAddressException(dimmerAddress, $"Invalid device component type. Type needs to be {ComponentType.Dimmer.ToString()} or {ComponentType.DimmerGroup.ToString()}");

            // The level is a percentage and both ends are inclusive, so 0 and 100 pass while -1 or
            // 101 throw before a request is built.
            if (level < 0 || level > 100)
                throw new ArgumentOutOfRangeException("Dimmer level can only be between 0% and 100%");


            var request = new DimmerSetRequest
            {
                Address = dimmerAddress,
                Level = level,
                Speed = fade
            };

            // The service and method names passed here label the outgoing message, so renaming
            // this method or the service type changes what is sent.
            return SendMessageAsync(request, nameof(DimmerService), nameof(SetLevelAsync), dimmerAddress);
        }

        /// <summary>
        /// Turns off a <see cref="Dimmer"/> or <see cref="DimmerGroup"/>.
        /// </summary>
        /// <param name="dimmerAddress">The dimmer address.</param>
        /// <param name="fade">The fade speed.</param>
        /// <returns></returns>
        public Task OffAsync(DeviceAddress dimmerAddress, FadeSpeed fade = FadeSpeed.Fade4)
        {
            if (dimmerAddress == null)
                throw new ArgumentNullException(nameof(dimmerAddress));

            if (dimmerAddress.ComponentType != (int)ComponentType.Dimmer && dimmerAddress.ComponentType != (int)ComponentType.DimmerGroup)
                throw new InvalidDeviceAddressException(dimmerAddress, $"Invalid device component type. Type needs to be {ComponentType.Dimmer.ToString()} or {ComponentType.DimmerGroup.ToString()}");

            var request = new DimmerOffRequest
            {
                Address = dimmerAddress,
                Speed = fade
            };
            // No level is sent, so how far the light fades down is left to the receiving side.
            return SendMessageAsync(request, nameof(DimmerService), nameof(OffAsync), dimmerAddress);
        }

        /// <summary>
        /// Turns on a <see cref="Dimmer"/> or <see cref="DimmerGroup"/>.
        /// </summary>
        /// <param name="dimmerAddress">The dimmer address.</param>
        /// <param name="onMode"></param>
        /// <param name="fade">The fade speed.</param>
        /// <returns></returns>
        public Task OnAsync(DeviceAddress dimmerAddress, DimOnRequest.Types.OnMode onMode = DimOnRequest.Types.OnMode.DimLast, FadeSpeed fade = FadeSpeed.Fade4)
        {
            if (dimmerAddress == null)
                throw new ArgumentNullException(nameof(dimmerAddress));

            if (dimmerAddress.ComponentType != (int)ComponentType.Dimmer && dimmerAddress.ComponentType != (int)ComponentType.DimmerGroup)
                throw new InvalidDeviceAddressException(dimmerAddress, $"Invalid device component type. Type needs to be {ComponentType.Dimmer.ToString()} or {ComponentType.DimmerGroup.ToString()}");

            var request = new DimOnRequest
            {
                Address = dimmerAddress,
                OnMode = onMode,
                Speed = fade
            };
            // The call name sent is that of this method, not of the request type.
            return SendMessageAsync(request, nameof(DimmerService), nameof(OnAsync), dimmerAddress);
        }

        /// <summary>
        /// Toggles a <see cref="Dimmer"/> or <see cref="DimmerGroup"/>
        /// </summary>
        /// <param name="dimmerAddress">The dimmer address.</param>
        /// <param name="fade">The fade speed.</param>
        /// <param name="onMode"></param>
        /// <returns></returns>
        public Task ToggleAsync(DeviceAddress dimmerAddress, DimToggleRequest.Types.OnMode onMode = DimToggleRequest.Types.OnMode.DimLast, FadeSpeed fade = FadeSpeed.Fade4)
        {
            if (dimmerAddress == null)
                throw new ArgumentNullException(nameof(dimmerAddress));

            if (dimmerAddress.ComponentType != (int)ComponentType.Dimmer && dimmerAddress.ComponentType != (int)ComponentType.DimmerGroup)
                throw new InvalidDeviceAddressException(dimmerAddress, $"Invalid device component type. Type needs to be {ComponentType.Dimmer.ToString()} or {ComponentType.DimmerGroup.ToString()}");

            var request = new DimToggleRequest
            {
                Address = dimmerAddress,
                OnMode = onMode,
                Speed = fade
            };

            return SendMessageAsync(request, nameof(DimmerService), nameof(ToggleAsync), dimmerAddress);
        }
        /// <summary>
        /// Starts the continuous increase or decrease of the brightness of a <see cref="Dimmer"/> or <see cref="DimmerGroup"/>.
        /// </summary>
        /// <param name="dimmerAddress">The dimmer Address.</param>
        /// <param name="direction">The direction of the level.</param>
        /// <returns></returns>
        public Task StartContinuousBrightnessAsync(DeviceAddress dimmerAddress, LevelDirection direction)
        {
            if (dimmerAddress == null)
                throw new ArgumentNullException(nameof(dimmerAddress));

            if (dimmerAddress.ComponentType != (int)ComponentType.Dimmer && dimmerAddress.ComponentType != (int)ComponentType.DimmerGroup)
                throw new InvalidDeviceAddressException(dimmerAddress, $"Invalid device component type. Type needs to be {ComponentType.Dimmer.ToString()} or {ComponentType.DimmerGroup.ToString()}");


            // The direction is passed through as given; no range check is made on it here.
            var request = new ContinuesDimmingRequest 
            { 
                Address = dimmerAddress,
                Direction =  direction
            };

            return SendMessageAsync(request, nameof(DimmerService), nameof(StartContinuousBrightnessAsync), dimmerAddress);
        }

        /// <summary>
        /// Stops the continuous increase or decrease of the brightness of a <see cref="Dimmer"/> or <see cref="DimmerGroup"/>.
        /// </summary>
        /// <param name="dimmerAddress">The dimmer Address.</param>
        /// <returns></returns>
        public Task StopContinuousBrightnessAsync(DeviceAddress dimmerAddress)
        {
            if (dimmerAddress == null)
                throw new ArgumentNullException(nameof(dimmerAddress));

            if (dimmerAddress.ComponentType != (int)ComponentType.Dimmer && dimmerAddress.ComponentType != (int)ComponentType.DimmerGroup)
                throw new InvalidDeviceAddressException(dimmerAddress, $"Invalid device component type. Type needs to be {ComponentType.Dimmer.ToString()} or {ComponentType.DimmerGroup.ToString()}");

            // Stopping carries no extra fields, so the bare address is sent as the message body
            // instead of a wrapping request.
            return SendMessageAsync(dimmerAddress, nameof(DimmerService), nameof(StopContinuousBrightnessAsync), dimmerAddress);
        }
        #endregion
    }
}
