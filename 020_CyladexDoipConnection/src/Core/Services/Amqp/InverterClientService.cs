/*
 * Sends settings to inverter and smart battery devices: a power limit for an inverter and, for a
 * battery, a low discharge limit, a control mode and a charge or discharge power. Each method
 * rejects a null address and checks its component type. It then wraps the address and value in a
 * request message and passes it to the base class's SendMessageAsync with the service name, its
 * method name and the address. Only SetPowerLimitAsync expects the Inverter type; the three
 * battery methods expect SmartBattery. No reply is read, and each returns the send task.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf;
using Cyladex.Doip.Connection.Core.Exceptions;
using Interfaces = Cyladex.Doip.Connection.Core.Interfaces;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    internal class InverterClientService : AmqpServiceBase, Interfaces.IInverter
    {
        public InverterClientService(
            string outExchange,
            string routingKeyDoipProtocol,
            Func<RabbitMQ.Client.IModel> connection,
            Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
            Func<string> queueNameSupplier,
            Func<RetryPolicy> retryPolicy
        ) : base(
            outExchange,
            routingKeyDoipProtocol,
            connection,
            tokenSupplier,
            queueNameSupplier,
            retryPolicy)
        {
        }

        /// <summary>
        /// Not async, so a null or wrong-type address throws from the call itself rather than from
        /// the returned task.
        /// </summary>
        public Task SetPowerLimitAsync(DeviceAddress inverterAdress, int powerLimit)
        {
            if (inverterAdress is null)
                throw new ArgumentNullException(nameof(inverterAdress));

            // The enum is cast to int because the address stores its component type as an int.
            if (inverterAdress.ComponentType != (int)ComponentType.Inverter)
                throw new InvalidDeviceAddressException(inverterAdress,
                    $"Invalid device component type. Type needs to be {ComponentType.Inverter.ToString()}");

            var request = new SetPowerLimitRequest {Address = inverterAdress, PowerLimit = powerLimit};
            return SendMessageAsync(request, nameof(InverterService), nameof(SetPowerLimitAsync), inverterAdress);
        }

        /// <summary>
        /// Despite the parameter name, the address must have the SmartBattery component type, as
        /// checked below.
        /// </summary>
        public Task SetLowDischargeLimitBatteryAsync(DeviceAddress inverterAdress, byte lowDischargeLimit)
        {
            if (inverterAdress is null)
                throw new ArgumentNullException(nameof(inverterAdress));

            if (inverterAdress.ComponentType != (int)ComponentType.SmartBattery)
                throw new InvalidDeviceAddressException(inverterAdress,
                    $"Invalid device component type. Type needs to be {ComponentType.SmartBattery.ToString()}");

            // The limit is a byte, so 0 to 255, and goes unchanged into PercentageLimit.
            var request = new SetLowDischargeLimitBatteryRequest
                {Address = inverterAdress, PercentageLimit = lowDischargeLimit};
            return SendMessageAsync(request, nameof(InverterService), nameof(SetLowDischargeLimitBatteryAsync), inverterAdress);
        }

        /// <summary>
        /// Sends the chosen BatteryControlMode together with the battery address.
        /// </summary>
        public Task SetControlModeBatteryAsync(DeviceAddress batteryAddress, BatteryControlMode controlMode)
        {
            if (batteryAddress is null)
                throw new ArgumentNullException(nameof(batteryAddress));

            if (batteryAddress.ComponentType != (int)ComponentType.SmartBattery)
                throw new InvalidDeviceAddressException(batteryAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.SmartBattery.ToString()}");

            var request = new SetControlModeBatteryRequest
            {
                Address = batteryAddress, BatteryControlMode = controlMode
            };
            return SendMessageAsync(request, nameof(InverterService), nameof(SetControlModeBatteryAsync), batteryAddress);
        }

        /// <summary>
        /// Takes an int limit like SetPowerLimitAsync, but checks for SmartBattery and sends a
        /// SetChargeDischargePowerBatteryRequest instead.
        /// </summary>
        public Task SetChargeDischargePowerBatteryAsync(DeviceAddress batteryAddress, int powerLimit)
        {
            if (batteryAddress is null)
                throw new ArgumentNullException(nameof(batteryAddress));

            if (batteryAddress.ComponentType != (int)ComponentType.SmartBattery)
                throw new InvalidDeviceAddressException(batteryAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.SmartBattery.ToString()}");

            var request = new SetChargeDischargePowerBatteryRequest
            {
                Address = batteryAddress, PowerLimit = powerLimit
            };
            return SendMessageAsync(request, nameof(InverterService), nameof(SetChargeDischargePowerBatteryAsync), batteryAddress);
        }
    }
}
