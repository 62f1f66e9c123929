/*
 * Asks for a GUI message to be shown by sending a message-type device address over AMQP. It goes
 * under the service name "MessageService" with the command name "ShowMessageAsync". The address is
 * both the body and the address argument; nothing beyond it is sent.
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
        internal class GuiMessageClientService : AmqpServiceBase, IGuiMessage
        {
                public GuiMessageClientService(
                    string outExchange,
                    string routingKeyDoipProtocol,
                    Func<IModel> connection,
                    Func<System.Threading.CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
                    Func<string> queueNameSupplier,
                    Func<RetryPolicy> retryPolicy
                )
                : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
                { }

                public Task ShowMessageAsync(DeviceAddress messageAddress)
                {
                    if (messageAddress is null) throw new ArgumentNullException(nameof(messageAddress));
                    // The required type is ComponentType.Message, so the address must point at a
                    // message component; any other type throws before sending.
                    if (messageAddress.ComponentType != (int)ComponentType.Message) throw new InvalidDeviceAddressException(messageAddress, "Invalid device component type. Type needs to be " + ComponentType.Message.ToString());
                    return SendMessageAsync(messageAddress, nameof(MessageService), nameof(ShowMessageAsync), address: messageAddress);
                }
        }
}
