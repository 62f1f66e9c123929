/*
 * Drives local-mood devices over AMQP with on, off, toggle and step commands. All four methods
 * check for a non-null address of component type LocalMood before sending. On, off and toggle send
 * the bare address, while StepAsync builds a StepRequest with direction, increment and fixed fade
 * speeds. Each message is tagged with the service name "LocalMoodService" and the calling method's
 * name through nameof, and the address is also passed as the address argument.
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
        internal sealed class LocalMoodClientService : AmqpServiceBase, ILocalMood
        {
                public LocalMoodClientService(
                    string outExchange,
                    string routingKeyDoipProtocol,
                    Func<IModel> connection,
                    Func<System.Threading.CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
                    Func<string> queueNameSupplier,
                    Func<RetryPolicy> retryPolicy
                )
                : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
                { }

                public Task OnAsync(DeviceAddress localMoodAddress)
                {
                    if (localMoodAddress is null) throw new ArgumentNullException(nameof(localMoodAddress));
                    // The cast compares the enum's int value with the address's ComponentType; a
                    // mismatch throws before any message is built.
                    if (localMoodAddress.ComponentType != (int)ComponentType.LocalMood) throw new InvalidDeviceAddressException(localMoodAddress, "Invalid device component type. Type needs to be " + ComponentType.LocalMood.ToString());
                    // The address itself is the message body, so on, off and toggle carry
                    // identical payloads and differ only in the command name.
                    return SendMessageAsync(localMoodAddress, nameof(LocalMoodService), nameof(OnAsync), address: localMoodAddress);
                }

                public Task OffAsync(DeviceAddress localMoodAddress)
                {
                    if (localMoodAddress is null) throw new ArgumentNullException(nameof(localMoodAddress));
                    if (localMoodAddress.ComponentType != (int)ComponentType.LocalMood) throw new InvalidDeviceAddressException(localMoodAddress, "Invalid device component type. Type needs to be " + ComponentType.LocalMood.ToString());
                    return SendMessageAsync(localMoodAddress, nameof(LocalMoodService), nameof(OffAsync), address: localMoodAddress);
                }

                public Task ToggleAsync(DeviceAddress localMoodAddress)
                {
                    if (localMoodAddress is null) throw new ArgumentNullException(nameof(localMoodAddress));
                    if (localMoodAddress.ComponentType != (int)ComponentType.LocalMood) throw new InvalidDeviceAddressException(localMoodAddress, "Invalid device component type. Type needs to be " + ComponentType.LocalMood.ToString());
                    return SendMessageAsync(localMoodAddress, nameof(LocalMoodService), nameof(ToggleAsync), address: localMoodAddress);
                }

                /// <summary>
                /// stepSize is a byte, so the increment can only be 0 to 255; no further range
                /// check is made here, and a step of 0 is sent as given.
                /// </summary>
                public Task StepAsync(DeviceAddress localMoodAddress, StepDirection direction, byte stepSize)
                {
                    if (localMoodAddress is null) throw new ArgumentNullException(nameof(localMoodAddress));
                    if (localMoodAddress.ComponentType != (int)ComponentType.LocalMood) throw new InvalidDeviceAddressException(localMoodAddress, "Invalid device component type. Type needs to be " + ComponentType.LocalMood.ToString());
                    // Both fade speeds are fixed to Fade1; callers cannot choose a fade for a
                    // step.
                    var message = new StepRequest
                    {
                            Address = localMoodAddress,
                            Direction = direction,
                            IncrementValue = stepSize,
                            FadeInSpeed = FadeSpeed.Fade1,
                            FadeOutSpeed = FadeSpeed.Fade1
                    };

                    // Unlike the other three methods, the body here is the StepRequest rather than
                    // the address; the address goes inside the request and again as the address
                    // argument.
                    return SendMessageAsync(message, nameof(LocalMoodService), nameof(StepAsync), address: localMoodAddress);
                }
        }
}
