/*
 * Sends a cycle command for a regime group over AMQP via the base class, after checking that the
 * address is not null and has component type RegimeGroup.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    internal class RegimeGroupClientServiceService : AmqpServiceBase, IRegimeGroup
    {
        public RegimeGroupClientServiceService(
            string outExchange,
            string routingKeyDoipProtocol, Func<RabbitMQ.Client.IModel> connection, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<string> queueNameSupplier, Func<RetryPolicy> retryPolicy)
            : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
        }

        public Task CycleRegimeAsync(DeviceAddress regimeGroupAddress, CycleDirection cycleDirection)
        {
            if (regimeGroupAddress == null) throw new ArgumentNullException(nameof(regimeGroupAddress));
            // Any other component type, such as Regime, is rejected before a request is built.
            if (regimeGroupAddress.ComponentType != (int)ComponentType.RegimeGroup)
                throw new InvalidDeviceAddressException(regimeGroupAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.RegimeGroup}");

            // The direction is not validated and is sent as given. The service name is
            // "RegimeGroupService" and the operation name is "CycleRegimeAsync".
            var cycleRegimeGroupRequest = new RegimeGroupCycleRequest
            {
                Address = regimeGroupAddress,
                Direction = cycleDirection
            };

            return SendMessageAsync(cycleRegimeGroupRequest, nameof(RegimeGroupService),
               nameof(CycleRegimeAsync), address: regimeGroupAddress);
        }
    }
}
