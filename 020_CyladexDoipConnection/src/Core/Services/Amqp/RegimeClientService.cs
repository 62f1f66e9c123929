/*
 * Sends activate, deactivate and toggle commands for a regime component over AMQP via the base
 * class. Each method rejects a null address or any component type other than Regime, then sends
 * the address itself as the payload. The service name is "RegimeService" and the operation name is
 * the method name.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    internal sealed class RegimeClientService : AmqpServiceBase, IRegime
    {
        public RegimeClientService(
            string outExchange,
            string routingKeyDoipProtocol, Func<RabbitMQ.Client.IModel> connection, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<string> queueNameSupplier, Func<RetryPolicy> retryPolicy)
            : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
        }

        public Task ActivateAsync(DeviceAddress address)
        {
            if (address == null) throw new ArgumentNullException(nameof(address));
            // The enum is cast to int because the address stores its type as an int. The exception
            // is thrown synchronously, since the method is not async.
            if (address.ComponentType != (int)ComponentType.Regime)
                throw new InvalidDeviceAddressException(address,
                    $"Invalid device component type. Type needs to be {ComponentType.Regime}");

            // The operation string comes from nameof, so renaming the method changes the message.
            return SendMessageAsync(address, nameof(RegimeService),
               nameof(ActivateAsync), address: address);
        }

        public Task DeactivateAsync(DeviceAddress address)
        {
            if (address == null) throw new ArgumentNullException(nameof(address));
            if (address.ComponentType != (int)ComponentType.Regime)
                throw new InvalidDeviceAddressException(address,
                    $"Invalid device component type. Type needs to be {ComponentType.Regime}");

            // Same as ActivateAsync except for the operation name.
            return SendMessageAsync(address, nameof(RegimeService),
               nameof(DeactivateAsync), address: address);
        }

        public Task ToggleAsync(DeviceAddress address)
        {
            if (address == null) throw new ArgumentNullException(nameof(address));
            if (address.ComponentType != (int)ComponentType.Regime)
                throw new InvalidDeviceAddressException(address,
                    $"Invalid device component type. Type needs to be {ComponentType.Regime}");

            // Same as ActivateAsync except for the operation name.
            return SendMessageAsync(address, nameof(RegimeService),
               nameof(ToggleAsync), address: address);
        }
    }
}
