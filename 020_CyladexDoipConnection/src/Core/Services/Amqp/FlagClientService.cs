/*
 * Sends flag commands (on, off, toggle) over AMQP as thin wrappers around the inherited
 * SendMessageAsync. Each method refuses a null address or one whose component type is not Flag. It
 * then sends the address itself as the message, tagged with the service name "FlagService" and the
 * method's own name taken through nameof. The class holds no state beyond what its base class
 * receives.
 */
using System;
using System.Threading.Tasks;
using be.cyladex.g3.proto;
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf.WellKnownTypes;
using RabbitMQ.Client;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
        internal sealed class FlagClientService : AmqpServiceBase, IFlag
        {
                /// <summary>
                /// Only forwards its arguments to AmqpServiceBase.
                /// </summary>
                public FlagClientService(
                    string outExchange,
                    string routingKeyDoipProtocol,
                    Func<IModel> connection,
                    Func<System.Threading.CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
                    Func<string> queueNameSupplier,
                    Func<RetryPolicy> retryPolicy
                )
                : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
                { }

                public Task OnAsync(DeviceAddress flagAddress)
                {
                    if (flagAddress is null) throw new ArgumentNullException(nameof(flagAddress));
                    // The check throws synchronously, before any task exists, so the exception
                    // reaches the caller at the call rather than when awaiting.
                    if (flagAddress.ComponentType != (int)ComponentType.Flag) throw new InvalidDeviceAddressException(flagAddress, "Invalid device component type. Type needs to be " + ComponentType.Flag.ToString());
                    // The three methods send identical bodies, so this command name string,
                    // "OnAsync" here, is the only thing that differs between them.
                    return SendMessageAsync(flagAddress, nameof(FlagService), nameof(OnAsync), address: flagAddress);
                }

                public Task OffAsync(DeviceAddress flagAddress)
                {
                    if (flagAddress is null) throw new ArgumentNullException(nameof(flagAddress));
                    if (flagAddress.ComponentType != (int)ComponentType.Flag) throw new InvalidDeviceAddressException(flagAddress, "Invalid device component type. Type needs to be " + ComponentType.Flag.ToString());
                    return SendMessageAsync(flagAddress, nameof(FlagService), nameof(OffAsync), address: flagAddress);
                }

                public Task ToggleAsync(DeviceAddress flagAddress)
                {
                    if (flagAddress is null) throw new ArgumentNullException(nameof(flagAddress));
                    if (flagAddress.ComponentType != (int)ComponentType.Flag) throw new InvalidDeviceAddressException(flagAddress, "Invalid device component type. Type needs to be " + ComponentType.Flag.ToString());
                    return SendMessageAsync(flagAddress, nameof(FlagService), nameof(ToggleAsync), address: flagAddress);
                }
        }
}
