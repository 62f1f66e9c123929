/*
 * Sends motor commands over AMQP for a single motor or a motor group. Every method first rejects a
 * null address or one whose component type is neither Motor nor MotorGroup. It then calls the
 * inherited SendMessageAsync with the service name "MotorService", the method name from nameof and
 * the address. Commands with parameters build a request message (GoToRequest, ToggleRequest,
 * SetAutoFunctionRequest); stop, toggle-auto-function and calibrate send the bare address as body.
 * All guards throw synchronously, before any message exists.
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
        internal sealed class MotorClientService : AmqpServiceBase, IMotor
        {
                public MotorClientService(
                    string outExchange,
                    string routingKeyDoipProtocol,
                    Func<IModel> connection,
                    Func<System.Threading.CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
                    Func<string> queueNameSupplier,
                    Func<RetryPolicy> retryPolicy
                )
                : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
                { }

                /// <summary>
                /// Absolute move: position is a percentage checked inclusively at both ends, so 0
                /// and 100 pass while -1 or 101 throw before anything is sent. Only Position is set
                /// in the request; Direction keeps its default.
                /// </summary>
                public Task GoToAsync(DeviceAddress motorAddress, int position)
                {
                        if (motorAddress is null) throw new ArgumentNullException(nameof(motorAddress));
                        // Group addresses are accepted alongside single motors, so one call can
                        // target a MotorGroup.
                        if (motorAddress.ComponentType != (int)ComponentType.Motor && motorAddress.ComponentType != (int)ComponentType.MotorGroup) throw new InvalidDeviceAddressException(motorAddress, "Invalid device component type. Type needs to be " + ComponentType.Motor.ToString() + " or " + ComponentType.MotorGroup.ToString());
                        if (position < 0 || position > 100) throw new ArgumentOutOfRangeException("Motor position can only be between 0% and 100%");

                        var request = new GoToRequest
                        {
                                Address = motorAddress,
                                Position = position
                        };

                        return SendMessageAsync(request, nameof(MotorService), nameof(GoToAsync), address: motorAddress);
                }

                /// <summary>
                /// Moves by direction instead of position, leaving Position at its default. Both
                /// overloads send the command name "GoToAsync", so the two calls differ only in
                /// which request field is set.
                /// </summary>
                public Task GoToAsync(DeviceAddress motorAddress, MotorDirection direction)
                {
                        if (motorAddress is null) throw new ArgumentNullException(nameof(motorAddress));
                        if (motorAddress.ComponentType != (int)ComponentType.Motor && motorAddress.ComponentType != (int)ComponentType.MotorGroup) throw new InvalidDeviceAddressException(motorAddress, "Invalid device component type. Type needs to be " + ComponentType.Motor.ToString() + " or " + ComponentType.MotorGroup.ToString());

                        var request = new GoToRequest
                        {
                                Address = motorAddress,
                                Direction = direction
                        };

                        return SendMessageAsync(request, nameof(MotorService), nameof(GoToAsync), address: motorAddress);
                }

                /// <summary>
                /// The caller's ToggleBehaviour is passed through unchanged in the request.
                /// </summary>
                public Task ToggleAsync(DeviceAddress motorAddress, ToggleRequest.Types.ToggleBehaviour behaviour)
                {
                        if (motorAddress is null) throw new ArgumentNullException(nameof(motorAddress));
                        if (motorAddress.ComponentType != (int)ComponentType.Motor && motorAddress.ComponentType != (int)ComponentType.MotorGroup) throw new InvalidDeviceAddressException(motorAddress, "Invalid device component type. Type needs to be " + ComponentType.Motor.ToString() + " or " + ComponentType.MotorGroup.ToString());
                        var request = new ToggleRequest
                        {
                                Address = motorAddress,
                                ToggleBehaviour = behaviour
                        };
                        return SendMessageAsync(request, nameof(MotorService), nameof(ToggleAsync), address: motorAddress);
                }

                /// <summary>
                /// Stop carries no extra data; the address itself is the message body.
                /// </summary>
                public Task StopAsync(DeviceAddress motorAddress)
                {
                        if (motorAddress is null) throw new ArgumentNullException(nameof(motorAddress));
                        if (motorAddress.ComponentType != (int)ComponentType.Motor && motorAddress.ComponentType != (int)ComponentType.MotorGroup) throw new InvalidDeviceAddressException(motorAddress, "Invalid device component type. Type needs to be " + ComponentType.Motor.ToString() + " or " + ComponentType.MotorGroup.ToString());
                        return SendMessageAsync(motorAddress, nameof(MotorService), nameof(StopAsync), address: motorAddress);
                }

                /// <summary>
                /// enable is stored in the request's EnableProtection field; for example, enable =
                /// false sends EnableProtection = false.
                /// </summary>
                public Task SetAutoFunctionAsync(DeviceAddress motorAddress, bool enable)
                {
                        if (motorAddress is null) throw new ArgumentNullException(nameof(motorAddress));
                        if (motorAddress.ComponentType != (int)ComponentType.Motor && motorAddress.ComponentType != (int)ComponentType.MotorGroup) throw new InvalidDeviceAddressException(motorAddress, "Invalid device component type. Type needs to be " + ComponentType.Motor.ToString() + " or " + ComponentType.MotorGroup.ToString());
                        var message = new SetAutoFunctionRequest
                        {
                                Address = motorAddress,
                                EnableProtection = enable
                        };
                        return SendMessageAsync(message, nameof(MotorService), nameof(SetAutoFunctionAsync), address: motorAddress);
                }

                /// <summary>
                /// Unlike SetAutoFunctionAsync, no desired state is sent; the address alone is the
                /// body, and the command name "ToggleAutoFunctionAsync" selects the action.
                /// </summary>
                public Task ToggleAutoFunctionAsync(DeviceAddress motorAddress)
                {
                        if (motorAddress is null) throw new ArgumentNullException(nameof(motorAddress));
                        if (motorAddress.ComponentType != (int)ComponentType.Motor && motorAddress.ComponentType != (int)ComponentType.MotorGroup) throw new InvalidDeviceAddressException(motorAddress, "Invalid device component type. Type needs to be " + ComponentType.Motor.ToString() + " or " + ComponentType.MotorGroup.ToString());
                        return SendMessageAsync(motorAddress, nameof(MotorService), nameof(ToggleAutoFunctionAsync), address: motorAddress);
                }

                /// <summary>
                /// Same shape as StopAsync; only the command name "CalibrateAsync" differs.
                /// </summary>
                public Task CalibrateAsync(DeviceAddress motorAddress)
                {
                        if (motorAddress is null) throw new ArgumentNullException(nameof(motorAddress));
                        if (motorAddress.ComponentType != (int)ComponentType.Motor && motorAddress.ComponentType != (int)ComponentType.MotorGroup) throw new InvalidDeviceAddressException(motorAddress, "Invalid device component type. Type needs to be " + ComponentType.Motor.ToString() + " or " + ComponentType.MotorGroup.ToString());
                        return SendMessageAsync(motorAddress, nameof(MotorService), nameof(CalibrateAsync), address: motorAddress);
                }
        }
}
