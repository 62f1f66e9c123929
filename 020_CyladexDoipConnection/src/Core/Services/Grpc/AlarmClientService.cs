/*
 * Sends activate, deactivate and toggle commands for an alarm device through one gRPC client built
 * from the supplied channel factory. Each command follows the same path. It checks that the
 * address is non-null and typed as an alarm, then builds call metadata with authorization from the
 * token supplier held by the base class, then awaits the unary call. A permission-denied reply
 * becomes an AuthorizationException carrying the guest flag and user name read from the reply
 * trailers. Any other RPC failure is rethrown as a plain Exception that wraps the original.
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
    internal class AlarmClientService : ServiceBase, IAlarm
    {
        /// <summary>
        /// Created once in the constructor and reused by all three commands.
        /// </summary>
        private readonly AlarmService.AlarmServiceClient _alarmClient;
        public AlarmClientService(Func<ChannelBase> channel,
            Func<System.Threading.CancellationToken, System.Threading.Tasks.Task<Tuple<string, string>>> tokenSupplier,
            Func<RetryPolicy> retryPolicy
            ) : base(tokenSupplier, retryPolicy)
        {
            // The channel factory is invoked only here, so every later call goes over the channel
            // obtained at construction.
            _alarmClient = new AlarmService.AlarmServiceClient(channel.Invoke());
        }

        public async System.Threading.Tasks.Task ActivateAsync(DeviceAddress alarmAddress)
        {
            // Both checks run before metadata is built, so a bad address fails without fetching a
            // token or touching the network.
            if (alarmAddress == null) throw new ArgumentNullException(nameof(alarmAddress));
            // Compares the address's integer component type with the Alarm enum value cast to int;
            // for example, passing an inverter address throws InvalidDeviceAddressException.
            if (alarmAddress.ComponentType != (int) ComponentType.Alarm)
                throw new InvalidDeviceAddressException(alarmAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.Alarm}");
            // Awaited on every call, so each request carries authorization obtained at call time
            // rather than at construction.
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                await _alarmClient.ActivateAsync(alarmAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException exception)
            {
                // Only PermissionDenied is mapped to AuthorizationException, which combines the
                // status detail, the "isguest" trailer parsed as a bool, the "username" trailer
                // and the address that was targeted.
                if (exception.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(exception.Status.Detail,
                        bool.Parse(exception.Trailers.GetValue("isguest")),
                        exception.Trailers.GetValue("username"), alarmAddress);
                // The original RpcException survives only as the inner exception, so callers
                // catching RpcException directly will not see it here.
                throw new Exception(exception.Message, exception);
            }
        }

        /// <summary>
        /// Uses the same validation, metadata and error mapping as ActivateAsync; only the remote
        /// method differs.
        /// </summary>
        public async System.Threading.Tasks.Task DeactivateAsync(DeviceAddress alarmAddress)
        {
            if (alarmAddress == null) throw new ArgumentNullException(nameof(alarmAddress));
            if (alarmAddress.ComponentType != (int) ComponentType.Alarm)
                throw new InvalidDeviceAddressException(alarmAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.Alarm}");
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                await _alarmClient.DeactivateAsync(alarmAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException exception)
            {
                if (exception.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(exception.Status.Detail,
                        bool.Parse(exception.Trailers.GetValue("isguest")),
                        exception.Trailers.GetValue("username"), alarmAddress);
                throw new Exception(exception.Message, exception);
            }
        }

        /// <summary>
        /// Has the same shape as the other two commands; the new alarm state is decided on the
        /// remote side, not here.
        /// </summary>
        public async System.Threading.Tasks.Task ToggleAsync(DeviceAddress alarmAddress)
        {
            if (alarmAddress == null) throw new ArgumentNullException(nameof(alarmAddress));
            if (alarmAddress.ComponentType != (int) ComponentType.Alarm)
                throw new InvalidDeviceAddressException(alarmAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.Alarm}");
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                await _alarmClient.ToggleAsync(alarmAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException exception)
            {
                if (exception.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(exception.Status.Detail,
                        bool.Parse(exception.Trailers.GetValue("isguest")),
                        exception.Trailers.GetValue("username"), alarmAddress);
                throw new Exception(exception.Message, exception);
            }
        }
    }
}
