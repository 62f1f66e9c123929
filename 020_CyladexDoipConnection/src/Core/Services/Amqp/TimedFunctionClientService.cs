/*
 * Sends on, off and toggle commands for timed-function components. Each command first checks that
 * the DeviceAddress is not null and that its component type is TimedFunction, then hands the
 * address to SendMessageAsync from AmqpServiceBase. The address itself is the message payload. The
 * strings passed with it are the TimedFunctionService class name and the calling method's name, so
 * the three commands differ only in that method name.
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
    internal sealed class TimedFunctionClientService : AmqpServiceBase, ITimedFunction
    {
        /// <summary>
        /// Holds no state of its own; all six arguments, including the delegates for the RabbitMQ
        /// channel, token, queue name and retry policy, go unchanged to AmqpServiceBase.
        /// </summary>
        public TimedFunctionClientService(string outExchange,
                                        string routingKeyDoipProtocol,
                                        Func<IModel> connection,
                                        Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
                                        Func<string> queueNameSupplier,
                                        Func<RetryPolicy> retryPolicy) :
            base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
        }

        /// <summary>
        /// The method is not marked async, so both argument checks throw directly at the call
        /// instead of faulting the returned Task.
        /// </summary>
        public Task OnAsync(DeviceAddress timedFunctionAddress)
        {
            if (timedFunctionAddress is null)
                throw new ArgumentNullException(nameof(timedFunctionAddress));

            if (timedFunctionAddress.ComponentType != (int)ComponentType.TimedFunction)
                throw new InvalidDeviceAddressException(timedFunctionAddress, $"Invalid device component type. Type needs to be {ComponentType.TimedFunction.ToString()}");

            // nameof yields the literal "OnAsync", so renaming this method changes the string the
            // base class receives.
            return SendMessageAsync(timedFunctionAddress, nameof(TimedFunctionService), nameof(OnAsync), timedFunctionAddress);
        }

        public Task OffAsync(DeviceAddress timedFunctionAddress)
        {
            if (timedFunctionAddress is null)
                throw new ArgumentNullException(nameof(timedFunctionAddress));

            if (timedFunctionAddress.ComponentType != (int)ComponentType.TimedFunction)
                throw new InvalidDeviceAddressException(timedFunctionAddress, $"Invalid device component type. Type needs to be {ComponentType.TimedFunction.ToString()}");

            return SendMessageAsync(timedFunctionAddress, nameof(TimedFunctionService), nameof(OffAsync), timedFunctionAddress);
        }

        /// <summary>
        /// The checks and payload match OnAsync and OffAsync; only the method-name string
        /// "ToggleAsync" tells this call apart from them.
        /// </summary>
        public Task ToggleAsync(DeviceAddress timedFunctionAddress)
        {
            if (timedFunctionAddress is null)
                throw new ArgumentNullException(nameof(timedFunctionAddress));

            if (timedFunctionAddress.ComponentType != (int)ComponentType.TimedFunction)
                throw new InvalidDeviceAddressException(timedFunctionAddress, $"Invalid device component type. Type needs to be {ComponentType.TimedFunction.ToString()}");

            return SendMessageAsync(timedFunctionAddress, nameof(TimedFunctionService), nameof(ToggleAsync), timedFunctionAddress);
        }
    }
}
