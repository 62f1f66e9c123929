/*
 * Sends step commands (off and next) through the AMQP base class. Each method checks that the
 * address is present and of the Step component type. It then passes the address to the inherited
 * SendMessageAsync, along with the text "StepService" and its own method name.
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

    internal sealed class StepClientService : AmqpServiceBase, IStep
    {
        public StepClientService(string outExchange, string routingKeyDoipProtocol, Func<IModel> connection, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<string> queueNameSupplier, Func<RetryPolicy> retryPolicy) : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
        }

        public Task OffAsync(DeviceAddress stepAddress)
        {
            if (stepAddress is null)
            {
                throw new ArgumentNullException(nameof(stepAddress));
            }

            // Only an exact Step component type is accepted; unlike the RGB service, there is no
            // group variant that would also pass.
            if (stepAddress.ComponentType != (int)ComponentType.Step)
            {
                throw new InvalidDeviceAddressException(stepAddress, $"Invalid device component type. Type needs to be {ComponentType.Step}");
            }

            return this.SendMessageAsync(stepAddress, "StepService", nameof(this.OffAsync), stepAddress);
        }

        public Task NextAsync(DeviceAddress stepAddress)
        {
            if (stepAddress is null)
            {
                throw new ArgumentNullException(nameof(stepAddress));
            }

            if (stepAddress.ComponentType != (int)ComponentType.Step)
            {
                throw new InvalidDeviceAddressException(stepAddress, $"Invalid device component type. Type needs to be {ComponentType.Step}");
            }

            // As in OffAsync, the address itself is the payload; what separates the two commands
            // on the wire is only the "NextAsync" method name from nameof.
            return this.SendMessageAsync(stepAddress, "StepService", nameof(this.NextAsync), stepAddress);
        }
    }
}
