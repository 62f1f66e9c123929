/*
 * Sends relay commands (off, on, toggle) through the AMQP base class after checking that the
 * target address is a relay. Each public method rejects a null address or one of another component
 * type. It then hands the address to the inherited SendMessageAsync, together with the text
 * "RelayService" and its own method name.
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

    internal class RelayClientService : AmqpServiceBase, IRelay
    {
        public RelayClientService(string outExchange, string routingKeyDoipProtocol, Func<IModel> connection, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<string> queueNameSupplier, Func<RetryPolicy> retryPolicy) : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
        }

        /// <summary>
        /// The checks below throw straight from the call, not through the returned Task, because
        /// the method is not marked async; a caller awaiting it still sees the exception at the
        /// point of the call.
        /// </summary>
        public Task OffAsync(DeviceAddress relayAddress)
        {
            if (relayAddress is null)
            {
                throw new ArgumentNullException(nameof(relayAddress));
            }

            // The address stores its component type as an int, so the enum is cast for the
            // comparison; any other type, such as an Rgb address, is rejected here.
            if (relayAddress.ComponentType != (int)ComponentType.Relay)
            {
                throw new InvalidDeviceAddressException(relayAddress, $"Invalid device component type. Type needs to be {ComponentType.Relay}");
            }

            // The relay address is both the payload and the target argument; nameof gives
            // "OffAsync", so the method name that is sent includes the Async suffix.
            return this.SendMessageAsync(relayAddress, "RelayService", nameof(this.OffAsync), relayAddress);
        }

        public Task OnAsync(DeviceAddress relayAddress)
        {
            if (relayAddress is null)
            {
                throw new ArgumentNullException(nameof(relayAddress));
            }

            if (relayAddress.ComponentType != (int)ComponentType.Relay)
            {
                throw new InvalidDeviceAddressException(relayAddress, $"Invalid device component type. Type needs to be {ComponentType.Relay}");
            }

            return this.SendMessageAsync(relayAddress, "RelayService", nameof(this.OnAsync), relayAddress);
        }

        public Task ToggleAsync(DeviceAddress relayAddress)
        {
            if (relayAddress is null)
            {
                throw new ArgumentNullException(nameof(relayAddress));
            }

            if (relayAddress.ComponentType != (int)ComponentType.Relay)
            {
                throw new InvalidDeviceAddressException(relayAddress, $"Invalid device component type. Type needs to be {ComponentType.Relay}");
            }

            return this.SendMessageAsync(relayAddress, "RelayService", nameof(this.ToggleAsync), relayAddress);
        }
    }
}
