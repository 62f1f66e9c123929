/*
 * Sends on, off and toggle commands for timed local-mood components. Each method rejects a null
 * address and any address whose ComponentType is not TimedLocalMood. It then passes the address as
 * the payload to SendMessageAsync from AmqpServiceBase, along with the TimedLocalMoodService name
 * and the calling method's name. The class keeps no fields, so the three calls can be made in any
 * order.
 */
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf;
using RabbitMQ.Client;
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Core.Services.Amqp;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    internal sealed class TimedLocalMoodClientService : AmqpServiceBase, ITimedLocalMood
    {
        /// <summary>
        /// Forwards every constructor argument unchanged to AmqpServiceBase and adds nothing else.
        /// </summary>
        public TimedLocalMoodClientService(string outExchange,
                                        string routingKeyDoipProtocol,
                                        Func<IModel> connection,
                                        Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
                                        Func<string> queueNameSupplier,
                                        Func<RetryPolicy> retryPolicy) :
            base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
        }

        public Task OnAsync(DeviceAddress timedLocalMoodAddress)
        {
            // Thrown synchronously, since the method is not async; a caller sees it at the call,
            // not when awaiting.
            if (timedLocalMoodAddress is null)
                throw new ArgumentNullException(nameof(timedLocalMoodAddress));

            // ComponentType is an int on the address, so the enum is cast for the comparison; an
            // address of type TimedFunction, for example, fails here even though it takes the same
            // commands.
            if (timedLocalMoodAddress.ComponentType != (int)ComponentType.TimedLocalMood)
                throw new InvalidDeviceAddressException(timedLocalMoodAddress, $"Invalid device component type. Type needs to be {ComponentType.TimedLocalMood.ToString()}");

            // The method name reaches the base as the string "OnAsync" via nameof, so renaming the
            // method changes the sent value.
            return SendMessageAsync(timedLocalMoodAddress, nameof(TimedLocalMoodService), nameof(OnAsync), timedLocalMoodAddress);
        }

        public Task OffAsync(DeviceAddress timedLocalMoodAddress)
        {
            if (timedLocalMoodAddress is null)
                throw new ArgumentNullException(nameof(timedLocalMoodAddress));

            if (timedLocalMoodAddress.ComponentType != (int)ComponentType.TimedLocalMood)
                throw new InvalidDeviceAddressException(timedLocalMoodAddress, $"Invalid device component type. Type needs to be {ComponentType.TimedLocalMood.ToString()}");

            return SendMessageAsync(timedLocalMoodAddress, nameof(TimedLocalMoodService), nameof(OffAsync), timedLocalMoodAddress);
        }

        public Task ToggleAsync(DeviceAddress timedLocalMoodAddress)
        {
            if (timedLocalMoodAddress is null)
                throw new ArgumentNullException(nameof(timedLocalMoodAddress));

            if (timedLocalMoodAddress.ComponentType != (int)ComponentType.TimedLocalMood)
                throw new InvalidDeviceAddressException(timedLocalMoodAddress, $"Invalid device component type. Type needs to be {ComponentType.TimedLocalMood.ToString()}");

            // Sent under the name "ToggleAsync"; apart from that name, the payload is the same
            // address object the on and off calls send.
            return SendMessageAsync(timedLocalMoodAddress, nameof(TimedLocalMoodService), nameof(ToggleAsync), timedLocalMoodAddress);
        }
    }
}
