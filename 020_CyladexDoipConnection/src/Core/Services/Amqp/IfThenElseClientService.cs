/*
 * Sends on, off and toggle commands for if-then-else components over AMQP. Every method runs the
 * same two guards: a null check and a component-type check against IfThenElse. It then calls the
 * inherited SendMessageAsync with the address as body, the service name "IfThenElseService" and
 * the method name from nameof. Guards throw synchronously; sending and any failure of it are left
 * to the base class.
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
        internal sealed class IfThenElseClientService : AmqpServiceBase, IIfThenElse
        {
                public IfThenElseClientService(
                    string outExchange,
                    string routingKeyDoipProtocol,
                    Func<IModel> connection,
                    Func<System.Threading.CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
                    Func<string> queueNameSupplier,
                    Func<RetryPolicy> retryPolicy
                )
                : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
                { }

                public Task OnAsync(DeviceAddress ifThenElseAddress)
                {
                    if (ifThenElseAddress is null) throw new ArgumentNullException(nameof(ifThenElseAddress));
                    // For example, an address whose ComponentType holds the LocalMood value fails
                    // here with InvalidDeviceAddressException, and no message goes out.
                    if (ifThenElseAddress.ComponentType != (int)ComponentType.IfThenElse) throw new InvalidDeviceAddressException(ifThenElseAddress, "Invalid device component type. Type needs to be " + ComponentType.IfThenElse.ToString());
                    return SendMessageAsync(ifThenElseAddress, nameof(IfThenElseService), nameof(OnAsync), address: ifThenElseAddress);
                }

                public Task OffAsync(DeviceAddress ifThenElseAddress)
                {
                    if (ifThenElseAddress is null) throw new ArgumentNullException(nameof(ifThenElseAddress));
                    if (ifThenElseAddress.ComponentType != (int)ComponentType.IfThenElse) throw new InvalidDeviceAddressException(ifThenElseAddress, "Invalid device component type. Type needs to be " + ComponentType.IfThenElse.ToString());
                    // Sends "OffAsync" as the command name; the body is the same bare address as
                    // in OnAsync and ToggleAsync.
                    return SendMessageAsync(ifThenElseAddress, nameof(IfThenElseService), nameof(OffAsync), address: ifThenElseAddress);
                }

                public Task ToggleAsync(DeviceAddress ifThenElseAddress)
                {
                    if (ifThenElseAddress is null) throw new ArgumentNullException(nameof(ifThenElseAddress));
                    if (ifThenElseAddress.ComponentType != (int)ComponentType.IfThenElse) throw new InvalidDeviceAddressException(ifThenElseAddress, "Invalid device component type. Type needs to be " + ComponentType.IfThenElse.ToString());
                    // Returns the base class task directly without awaiting it, so errors from
                    // sending surface only when the caller awaits.
                    return SendMessageAsync(ifThenElseAddress, nameof(IfThenElseService), nameof(ToggleAsync), address: ifThenElseAddress);
                }
        }
}
