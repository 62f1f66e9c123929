/*
 * Sends activate, deactivate and toggle commands to an alarm device over AMQP, using the device
 * address itself as the protobuf message body. Each method checks the address first and throws
 * before anything is published; the base class then adds the endpoint and authorization headers
 * and builds the routing key from the address.
 */
using be.cyladex.g3.proto.endpoints;
using RabbitMQ.Client;
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    class AlarmClientService : AmqpServiceBase, IAlarm
    { 
        public AlarmClientService(string outExchange, string routingKeyDoipProtocol, Func<IModel> connection, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<string> queueNameSupplier, Func<RetryPolicy> retryPolicy) : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
        }

        public Task ActivateAsync(DeviceAddress alarmAddress)
        {
            // These checks run synchronously, because the methods are not async, so a bad address
            // throws from the call itself rather than through the returned task.
            if (alarmAddress == null)
                throw new ArgumentNullException(nameof(alarmAddress));
            if (alarmAddress.ComponentType != (int)ComponentType.Alarm)
                throw new InvalidDeviceAddressException(alarmAddress, "Invalid device component type. Type needs to be " + ComponentType.Alarm);
            // For example, "ActivateAsync" becomes the endpoint "/AlarmClientService/Activate".
            // The address is not the shared Empty instance, so the routing key ends in
            // "{ComponentType}.{CentralUnitNumber}.{Load}". The Metadata result is exposed only as
            // a plain Task.
            return base.SendMessageAsync(alarmAddress, "AlarmClientService", "ActivateAsync", alarmAddress);
        }

        public Task DeactivateAsync(DeviceAddress alarmAddress)
        {
            if (alarmAddress == null)
                throw new ArgumentNullException(nameof(alarmAddress));
            if (alarmAddress.ComponentType != (int)ComponentType.Alarm)
                throw new InvalidDeviceAddressException(alarmAddress, "Invalid device component type. Type needs to be " + ComponentType.Alarm);
            return base.SendMessageAsync(alarmAddress, "AlarmClientService", "DeactivateAsync", alarmAddress);
        }

        public Task ToggleAsync(DeviceAddress alarmAddress)
        {
            if (alarmAddress == null)
                throw new ArgumentNullException(nameof(alarmAddress));
            if (alarmAddress.ComponentType != (int)ComponentType.Alarm)
                throw new InvalidDeviceAddressException(alarmAddress, "Invalid device component type. Type needs to be " + ComponentType.Alarm);
            return base.SendMessageAsync(alarmAddress, "AlarmClientService", "ToggleAsync", alarmAddress);
        }
    }
}
