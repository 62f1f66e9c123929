/*
 * Sets the mode of a ventilation controller over AMQP. It rejects a null address or one whose
 * component type is not VentilationController before publishing. It then sends the address and
 * mode as one request, routed by the address, with the endpoint header
 * "/VentilationControllerService/SetMode".
 */
using be.cyladex.g3.proto.endpoints;
using RabbitMQ.Client;
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    class VentilationControllerClientService : AmqpServiceBase, IVentilationController
    {
        public VentilationControllerClientService(string outExchange, string routingKeyDoipProtocol, Func<IModel> connection, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<string> queueNameSupplier, Func<RetryPolicy> retryPolicy) : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
        }

        public Task SetModeAsync(DeviceAddress ventilationControllerAddress, VentilationControllerMode ventilationControllerMode)
        {
            if (ventilationControllerAddress == null)
                throw new ArgumentNullException(nameof(ventilationControllerAddress));
            // Throws synchronously, because the method is not async; no message is published for a
            // wrong component type.
            if (ventilationControllerAddress.ComponentType != (int)ComponentType.VentilationController)
                throw new InvalidDeviceAddressException(ventilationControllerAddress, "Invalid device component type. Type needs to be " + ComponentType.VentilationController);
            // The address is sent in the body and is also used by the base class to build the
            // routing key.
            var command = new SetVentilationControllerModeRequest { Address = ventilationControllerAddress, Mode = ventilationControllerMode};
            return base.SendMessageAsync(command, "VentilationControllerService", "SetModeAsync", ventilationControllerAddress);
        }
    }
}
