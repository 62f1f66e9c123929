/*
 * Sends on, off and toggle commands for a process component over AMQP via the base class. Each
 * method checks that the address is not null and that its component type is Process, then sends
 * the address itself as the payload. The service name is "ProcessService" and the operation name
 * is the calling method's name.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    internal sealed class ProcessClientService : AmqpServiceBase, IProcess
    {
        public ProcessClientService(
            string outExchange,
            string routingKeyDoipProtocol, Func<RabbitMQ.Client.IModel> connection, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<string> queueNameSupplier, Func<RetryPolicy> retryPolicy)
            : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
        }

        public Task OnAsync(DeviceAddress processAddress)
        {
            if (processAddress == null) throw new ArgumentNullException(nameof(processAddress));
            // Any component type other than Process is rejected synchronously, before a send task
            // is created.
            if (processAddress.ComponentType != (int)ComponentType.Process)
                throw new InvalidDeviceAddressException(processAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.Process}");

            // The operation string comes from nameof, so it is "OnAsync"; renaming the method
            // changes what is sent.
            return SendMessageAsync(processAddress, nameof(ProcessService),
               nameof(OnAsync), address: processAddress);
        }

        public Task OffAsync(DeviceAddress processAddress)
        {
            if (processAddress == null) throw new ArgumentNullException(nameof(processAddress));
            if (processAddress.ComponentType != (int)ComponentType.Process)
                throw new InvalidDeviceAddressException(processAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.Process}");

            // Identical to OnAsync apart from the operation name.
            return SendMessageAsync(processAddress, nameof(ProcessService),
               nameof(OffAsync), address: processAddress);
        }

        public Task ToggleAsync(DeviceAddress processAddress)
        {
            if (processAddress == null) throw new ArgumentNullException(nameof(processAddress));
            if (processAddress.ComponentType != (int)ComponentType.Process)
                throw new InvalidDeviceAddressException(processAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.Process}");

            // Identical to OnAsync apart from the operation name.
            return SendMessageAsync(processAddress, nameof(ProcessService),
               nameof(ToggleAsync), address: processAddress);
        }
    }
}
