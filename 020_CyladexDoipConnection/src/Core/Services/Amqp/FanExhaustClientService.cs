/*
 * Sends fan-exhaust commands over AMQP. Each public method checks that the given device address is
 * non-null and has the FanExhaust component type, then hands the address itself to the inherited
 * SendMessageAsync. The call also carries the service name "FanExhaustService" and the calling
 * method's name, taken through nameof. The class keeps no state of its own; everything needed to
 * send comes from the suppliers given to the base class. The methods are not async, so a bad
 * address throws from the call itself, not through the returned task.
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
        internal sealed class FanExhaustClientService : AmqpServiceBase, IFanExhaust
        {
                /// <summary>
                /// Adds no fields; all six arguments go unchanged to AmqpServiceBase.
                /// </summary>
                public FanExhaustClientService(
                    string outExchange,
                    string routingKeyDoipProtocol,
                    Func<IModel> connection,
                    Func<System.Threading.CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
                    Func<string> queueNameSupplier,
                    Func<RetryPolicy> retryPolicy
                )
                : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
                { }

                public Task OnAsync(DeviceAddress fanExhaustAddress)
                {
                    if (fanExhaustAddress is null) throw new ArgumentNullException(nameof(fanExhaustAddress));
                    // ComponentType on the address is an int, so the enum is cast for the compare;
                    // an address of any other type, for example a flag, is refused before anything
                    // is sent.
                    if (fanExhaustAddress.ComponentType != (int)ComponentType.FanExhaust) throw new InvalidDeviceAddressException(fanExhaustAddress, "Invalid device component type. Type needs to be " + ComponentType.FanExhaust.ToString());
                    // The command name comes from nameof, so renaming OnAsync changes the string
                    // that is sent; the address serves both as message body and as the address
                    // argument.
                    return SendMessageAsync(fanExhaustAddress, nameof(FanExhaustService), nameof(OnAsync), address: fanExhaustAddress);
                }

                public Task OffAsync(DeviceAddress fanExhaustAddress)
                {
                    if (fanExhaustAddress is null) throw new ArgumentNullException(nameof(fanExhaustAddress));
                    if (fanExhaustAddress.ComponentType != (int)ComponentType.FanExhaust) throw new InvalidDeviceAddressException(fanExhaustAddress, "Invalid device component type. Type needs to be " + ComponentType.FanExhaust.ToString());
                    return SendMessageAsync(fanExhaustAddress, nameof(FanExhaustService), nameof(OffAsync), address: fanExhaustAddress);
                }

                public Task ToggleAsync(DeviceAddress fanExhaustAddress)
                {
                    if (fanExhaustAddress is null) throw new ArgumentNullException(nameof(fanExhaustAddress));
                    if (fanExhaustAddress.ComponentType != (int)ComponentType.FanExhaust) throw new InvalidDeviceAddressException(fanExhaustAddress, "Invalid device component type. Type needs to be " + ComponentType.FanExhaust.ToString());
                    return SendMessageAsync(fanExhaustAddress, nameof(FanExhaustService), nameof(ToggleAsync), address: fanExhaustAddress);
                }

                /// <summary>
                /// Same guards and call shape as the other three methods; the body is the same
                /// address each time, so the command name is the only thing that differs between
                /// them.
                /// </summary>
                public Task PowerOffAsync(DeviceAddress fanExhaustAddress)
                {
                    if (fanExhaustAddress is null) throw new ArgumentNullException(nameof(fanExhaustAddress));
                    if (fanExhaustAddress.ComponentType != (int)ComponentType.FanExhaust) throw new InvalidDeviceAddressException(fanExhaustAddress, "Invalid device component type. Type needs to be " + ComponentType.FanExhaust.ToString());
                    return SendMessageAsync(fanExhaustAddress, nameof(FanExhaustService), nameof(PowerOffAsync), address: fanExhaustAddress);
                }
        }
}
