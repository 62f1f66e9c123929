/*
 * Sends off, on and toggle commands to a constant light control device over the message channel.
 * Each method checks that the address is set and has the ConstantLightControl component type. It
 * then passes the address itself to the base class's SendMessageAsync, as both the message body
 * and the last argument. No reply is awaited here; the returned task is the send's own task.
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
    internal class ConstantLightControlClientService : AmqpServiceBase, Interfaces.IConstantLightControl
    {
        /// <summary>
        /// Takes no response stream, since none of these commands reads a reply.
        /// </summary>
        public ConstantLightControlClientService(
            string outExchange,
            string routingKeyDoipProtocol,
            Func<RabbitMQ.Client.IModel> connection,
            Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
            Func<string> queueNameSupplier,
            Func<RetryPolicy> retryPolicy
        ) : base(
            outExchange,
            routingKeyDoipProtocol,
            connection,
            tokenSupplier,
            queueNameSupplier,
            retryPolicy)
        {
        }

        /// <summary>
        /// Not async, so the null and type checks throw straight from the call before any Task
        /// exists, rather than inside the returned task.
        /// </summary>
        public Task OffAsync(DeviceAddress clcAddress)
        {
            if (clcAddress is null)
                throw new ArgumentNullException(nameof(clcAddress));
            
            // ComponentType is an int on the address, so the enum is cast for the comparison; any
            // other type is rejected with the address attached to the exception.
            if(clcAddress.ComponentType!= (int)ComponentType.ConstantLightControl)
                throw new InvalidDeviceAddressException(clcAddress, 
                    $"Invalid device component type. Type needs to be {ComponentType.ConstantLightControl.ToString()}");
            
            return SendMessageAsync(clcAddress, nameof(ConstantLightControlService), nameof(OffAsync),  clcAddress);
        }

        /// <summary>
        /// Same checks and message as OffAsync; only the method name sent differs.
        /// </summary>
        public Task OnAsync(DeviceAddress clcAddress)
        {
            if (clcAddress is null)
                throw new ArgumentNullException(nameof(clcAddress));
            
            if(clcAddress.ComponentType!= (int)ComponentType.ConstantLightControl)
                throw new InvalidDeviceAddressException(clcAddress, 
                    $"Invalid device component type. Type needs to be {ComponentType.ConstantLightControl.ToString()}");
            
            return SendMessageAsync(clcAddress, nameof(ConstantLightControlService), nameof(OnAsync), clcAddress);
        }

        public Task ToggleAsync(DeviceAddress clcAddress)
        {
            if (clcAddress is null)
                throw new ArgumentNullException(nameof(clcAddress));
            
            if(clcAddress.ComponentType!= (int)ComponentType.ConstantLightControl)
                throw new InvalidDeviceAddressException(clcAddress, 
                    $"Invalid device component type. Type needs to be {ComponentType.ConstantLightControl.ToString()}");
            
            return SendMessageAsync(clcAddress, nameof(ConstantLightControlService), nameof(ToggleAsync), clcAddress);
        }
    }
}
