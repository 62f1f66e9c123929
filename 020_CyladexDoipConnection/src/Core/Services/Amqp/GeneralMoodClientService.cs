/*
 * Sends the single "on" command for a general-mood device over AMQP. The address must be non-null
 * and of component type GeneralMood. It is then sent as the message body under the service name
 * "GeneralMoodService", with the command name "OnAsync" taken through nameof.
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
        internal class GeneralMoodClientService : AmqpServiceBase, IGeneralMood
        {
                public GeneralMoodClientService(
                    string outExchange,
                    string routingKeyDoipProtocol,
                    Func<IModel> connection,
                    Func<System.Threading.CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
                    Func<string> queueNameSupplier,
                    Func<RetryPolicy> retryPolicy
                )
                : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
                { }

                public Task OnAsync(DeviceAddress generalMoodAddress)
                {
                    if (generalMoodAddress is null) throw new ArgumentNullException(nameof(generalMoodAddress));
                    // An address of any other type throws InvalidDeviceAddressException naming
                    // GeneralMood as the required type, and nothing is sent.
                    if (generalMoodAddress.ComponentType != (int)ComponentType.GeneralMood) throw new InvalidDeviceAddressException(generalMoodAddress, "Invalid device component type. Type needs to be " + ComponentType.GeneralMood.ToString());
                    return SendMessageAsync(generalMoodAddress, nameof(GeneralMoodService), nameof(OnAsync), address: generalMoodAddress);
                }
        }
}
