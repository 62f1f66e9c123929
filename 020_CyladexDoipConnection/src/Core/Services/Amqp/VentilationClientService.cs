/*
 * Sends ventilation commands: setting a state, and cycling in a direction. Each method checks that
 * the address is not null and that its component type is Ventilation, throwing before anything is
 * published. It then wraps the address and the parameter in a request message and passes it to the
 * base class. The base class sets the endpoint header, for example "/VentilationService/Cycle",
 * and derives the routing key from the address.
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
    class VentilationClientService : AmqpServiceBase, IVentilation
    {
        public VentilationClientService(string outExchange, string routingKeyDoipProtocol, Func<IModel> connection, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<string> queueNameSupplier, Func<RetryPolicy> retryPolicy) : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
        }

        /// <summary>
        /// The address and the requested state are sent as the body.
        /// </summary>
        public Task SetStateAsync(DeviceAddress ventilationAddress, VentilationState ventilationState)
        {
            // These checks throw from the call itself, because the method is not async, so the
            // caller sees them before getting a task.
            if (ventilationAddress == null)
                throw new ArgumentNullException(nameof(ventilationAddress));
            if (ventilationAddress.ComponentType != (int)ComponentType.Ventilation)
                throw new InvalidDeviceAddressException(ventilationAddress, "Invalid device component type. Type needs to be " + ComponentType.Ventilation);
            // The address is used twice: inside the body and, through the base class, for the
            // routing key "{ComponentType}.{CentralUnitNumber}.{Load}".
            return base.SendMessageAsync(new SetStateRequest { Address = ventilationAddress, State = ventilationState }, "VentilationService", "SetStateAsync", ventilationAddress);
        }

        public Task CycleAsync(DeviceAddress ventilationAddress, CycleDirection direction)
        {
            if (ventilationAddress == null)
                throw new ArgumentNullException(nameof(ventilationAddress));
            if (ventilationAddress.ComponentType != (int)ComponentType.Ventilation)
                throw new InvalidDeviceAddressException(ventilationAddress, "Invalid device component type. Type needs to be " + ComponentType.Ventilation);
            // The direction travels with the address in one message.
            var command = new CycleVentilationRequest { Address = ventilationAddress, CycleDirection = direction };
            return base.SendMessageAsync(command, "VentilationService", "CycleAsync", ventilationAddress);
        }
    }
}
