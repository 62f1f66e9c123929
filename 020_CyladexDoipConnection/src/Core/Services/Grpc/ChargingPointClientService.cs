/*
 * Sets the charging power limit of a charging point connector through a gRPC client. Each call
 * first checks that the address is a CpConnector, then attaches authorization metadata from the
 * token supplier and sends the request. A PermissionDenied reply becomes an AuthorizationException
 * built from the guest flag and user name in the trailers, and any other RpcException is wrapped
 * in a plain Exception.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using be.cyladex.g3.proto.endpoints;
using Grpc.Core;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Extensions;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    internal sealed class ChargingPointClientService : ServiceBase, IChargingPointControl
    {
        /// <summary>
        /// The chargingpoint service client
        /// </summary>
        private readonly ChargingPointService.ChargingPointServiceClient _chargingPointClient;

        public ChargingPointClientService(Func<global::Grpc.Core.ChannelBase> channel, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<RetryPolicy> retryPolicy) : base(tokenSupplier, retryPolicy)
        {
            // The channel function is called once here, so the client stays bound to that channel
            // for its lifetime.
            _chargingPointClient = new ChargingPointService.ChargingPointServiceClient(channel());
        }

        public async Task SetChargingPowerLimitAsync(DeviceAddress cpConnectorAddress, int chargingPowerLimit)
        {
            if (cpConnectorAddress == null) throw new ArgumentNullException(nameof(cpConnectorAddress));
            // An address of any other component type is rejected before a token is requested or
            // anything is sent.
            if (cpConnectorAddress.ComponentType != (int)ComponentType.CpConnector) throw new InvalidDeviceAddressException(cpConnectorAddress, $"Invalid device component type. Type needs to be {ComponentType.CpConnector}");

            // Built outside the try, so failures while getting the token propagate unwrapped
            // rather than through the RpcException handling.
            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                await _chargingPointClient.SetChargingPowerLimitAsync(new SetChargingPowerLimitRequest
                {
                    Address = cpConnectorAddress,
                    ChargingPowerLimit = chargingPowerLimit
                }, metaData).ConfigureAwait(false);
            }
            catch (RpcException e)
            {
                // bool.Parse needs the "isguest" trailer to read "True" or "False"; any other
                // value throws FormatException instead.
                if (e.Status.StatusCode == global::Grpc.Core.StatusCode.PermissionDenied)
                    throw new AuthorizationException(e.Status.Detail, bool.Parse(e.Trailers.GetValue("isguest")), e.Trailers.GetValue("username"), cpConnectorAddress);

                throw new Exception(e.Message, e);
            }
        }
    }
}
