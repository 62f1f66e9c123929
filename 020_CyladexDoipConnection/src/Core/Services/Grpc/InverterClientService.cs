/*
 * Sends an inverter power limit and three smart-battery commands through one gRPC client built
 * from the channel factory. Each method checks that the address is non-null and of the expected
 * component type. It then builds authorized metadata from the inherited token supplier, wraps the
 * address and value in a request message and awaits the unary call. The power-limit command
 * requires an Inverter address. The battery commands require a SmartBattery address, although they
 * also go through this inverter client. Every method maps RPC failures the same way: permission
 * denied becomes AuthorizationException, and anything else becomes a plain Exception wrapping the
 * original.
 */
using System;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using Grpc.Core;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Extensions;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    internal sealed class InverterClientService : ServiceBase, IInverter
    {
        /// <summary>
        /// Built once and shared by all four commands.
        /// </summary>
        private readonly InverterService.InverterServiceClient _inverterClient;

        public InverterClientService(Func<ChannelBase> channel,
            Func<System.Threading.CancellationToken, System.Threading.Tasks.Task<Tuple<string, string>>> tokenSupplier,
            Func<RetryPolicy> retryPolicy
        ) : base(tokenSupplier, retryPolicy)
        {
            // The channel factory is invoked only here, so all requests use the channel obtained
            // at construction.
            _inverterClient = new InverterService.InverterServiceClient(channel.Invoke());
        }

        /// <summary>
        /// The powerLimit value is copied into the request unchanged; no unit conversion or range
        /// check is applied in this method.
        /// </summary>
        public async System.Threading.Tasks.Task SetPowerLimitAsync(DeviceAddress inverterAdress, int powerLimit)
        {
            if (inverterAdress == null) throw new ArgumentNullException(nameof(inverterAdress));
            // Compares the address's integer component type with the Inverter enum value cast to
            // int; a SmartBattery address passed here throws before any token is fetched.
            if (inverterAdress.ComponentType != (int) ComponentType.Inverter)
                throw new InvalidDeviceAddressException(inverterAdress,
                    $"Invalid device component type. Type needs to be {ComponentType.Inverter}");

            // Metadata is built after validation, so invalid addresses never trigger the token
            // supplier.
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                await _inverterClient.SetPowerLimitAsync(new SetPowerLimitRequest
                {
                    Address = inverterAdress,
                    PowerLimit = powerLimit
                }, metaData).ConfigureAwait(false);
            }
            catch (RpcException exception)
            {
                // A PermissionDenied status becomes AuthorizationException, built from the status
                // detail, the "isguest" and "username" trailers and the inverter address.
                if (exception.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(exception.Status.Detail,
                        bool.Parse(exception.Trailers.GetValue("isguest")),
                        exception.Trailers.GetValue("username"), inverterAdress);
                // Other RPC failures keep their message and the RpcException as the inner
                // exception.
                throw new Exception(exception.Message, exception);
            }
        }

        /// <summary>
        /// This method requires a SmartBattery address, not the inverter's address. The byte
        /// parameter bounds the limit to 0–255, and it is sent in the request's PercentageLimit
        /// field.
        /// </summary>
        public async System.Threading.Tasks.Task SetLowDischargeLimitBatteryAsync(DeviceAddress batteryAddress, byte lowDischargeLimit)
        {
            if (batteryAddress == null) throw new ArgumentNullException(nameof(batteryAddress));
            // For example, passing an address whose component type is Inverter throws
            // InvalidDeviceAddressException here.
            if (batteryAddress.ComponentType != (int) ComponentType.SmartBattery)
                throw new InvalidDeviceAddressException(batteryAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.SmartBattery}");

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                // The byte is widened into the request field as is, so a value of 20 is sent as
                // 20.
                await _inverterClient.SetLowDischargeLimitBatteryAsync(new SetLowDischargeLimitBatteryRequest
                {
                    Address = batteryAddress,
                    PercentageLimit = lowDischargeLimit
                }, metaData).ConfigureAwait(false);
            }
            catch (RpcException exception)
            {
                if (exception.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(exception.Status.Detail,
                        bool.Parse(exception.Trailers.GetValue("isguest")),
                        exception.Trailers.GetValue("username"), batteryAddress);
                throw new Exception(exception.Message, exception);
            }
        }

        /// <summary>
        /// Sends the chosen BatteryControlMode for a SmartBattery address; validation and error
        /// mapping match the other battery commands.
        /// </summary>
        public async System.Threading.Tasks.Task SetControlModeBatteryAsync(DeviceAddress batteryAddress, BatteryControlMode controlMode)
        {
            if (batteryAddress == null) throw new ArgumentNullException(nameof(batteryAddress));
            if (batteryAddress.ComponentType != (int) ComponentType.SmartBattery)
                throw new InvalidDeviceAddressException(batteryAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.SmartBattery}");

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                // The enum value is placed in the request unchanged; this method does not check
                // whether the mode is meaningful for the device.
                await _inverterClient.SetControlModeBatteryAsync(new SetControlModeBatteryRequest
                {
                    Address = batteryAddress,
                    BatteryControlMode = controlMode
                }, metaData).ConfigureAwait(false);
            }
            catch (RpcException exception)
            {
                if (exception.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(exception.Status.Detail,
                        bool.Parse(exception.Trailers.GetValue("isguest")),
                        exception.Trailers.GetValue("username"), batteryAddress);
                throw new Exception(exception.Message, exception);
            }
        }

        /// <summary>
        /// Also requires a SmartBattery address; the int powerLimit goes into the PowerLimit field
        /// unchanged, whatever its sign.
        /// </summary>
        public async System.Threading.Tasks.Task SetChargeDischargePowerBatteryAsync(DeviceAddress batteryAddress, int powerLimit)
        {
            if (batteryAddress == null) throw new ArgumentNullException(nameof(batteryAddress));
            if (batteryAddress.ComponentType != (int) ComponentType.SmartBattery)
                throw new InvalidDeviceAddressException(batteryAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.SmartBattery}");

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                await _inverterClient.SetChargeDischargePowerBatteryAsync(new SetChargeDischargePowerBatteryRequest
                {
                    Address = batteryAddress,
                    PowerLimit = powerLimit
                }, metaData).ConfigureAwait(false);
            }
            catch (RpcException exception)
            {
                // The AuthorizationException reports the battery address, so callers can tell
                // which device the denial applied to.
                if (exception.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(exception.Status.Detail,
                        bool.Parse(exception.Trailers.GetValue("isguest")),
                        exception.Trailers.GetValue("username"), batteryAddress);
                throw new Exception(exception.Message, exception);
            }
        }
    }
}
