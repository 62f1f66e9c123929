/*
 * Checks that an address names a charging-point connector, then builds a
 * SetChargingPowerLimitRequest and hands it to the inherited SendMessageAsync. The constructor
 * passes the exchange, routing key, channel factory, token supplier, queue-name supplier and retry
 * policy to the base class unchanged, so all sending and retry behaviour comes from there.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using RabbitMQ.Client;
using Cyladex.Doip.Connection.Core.Exceptions;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    internal class ChargingPointClientService : AmqpServiceBase, Interfaces.IChargingPointControl
    {
        public ChargingPointClientService(
            string outExchange,
            string routingKeyDoipProtocol,
            Func<IModel> connection,
            Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
            Func<string> queueNameSupplier,
            Func<RetryPolicy> retryPolicy) : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
        }

        public Task SetChargingPowerLimitAsync(DeviceAddress cpConnectorAddress, int chargingPowerLimit)
        {
            if (cpConnectorAddress == null)
                throw new ArgumentNullException(nameof(cpConnectorAddress));

            // Only ComponentType 80 or 0x11 gets through. Any other value throws
            // InvalidDeviceAddressException before a request is built, so nothing reaches the
            // broker.
            if (cpConnectorAddress.ComponentType != 80 && cpConnectorAddress.ComponentType != 0x11)
                throw new InvalidDeviceAddressException(cpConnectorAddress, $"Invalid device component type. Type needs to be {ComponentType.CpConnector}");

            var request = new SetChargingPowerLimitRequest { Address = cpConnectorAddress, ChargingPowerLimit = chargingPowerLimit };
            // The base call gets the literal service name and this method's own name. Its task is
            // returned without awaiting, so send failures surface to whoever awaits the result.
            return SendMessageAsync(request, "ChargingPointService", nameof(SetChargingPowerLimitAsync), cpConnectorAddress);
        }
    }
}
