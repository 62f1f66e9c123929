/*
 * Base for gRPC client services, holding a token supplier that yields a (token id, token) pair and
 * a retry policy factory for subclasses. It also formats addresses for text output.
 */
using be.cyladex.g3.proto.endpoints;
using Grpc.Core;
using System.Threading;
using System.Threading.Tasks;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Extensions;
using Cyladex.Doip.Connection.Extensions;
using System;

namespace Cyladex.Doip.Connection.Core.Services
{
    internal abstract class ServiceBase
    {
        protected readonly Func<CancellationToken, Task<Tuple<string, string>>> _tokenSupplier;

        protected Func<RetryPolicy> _retryPolicy;

        public ServiceBase(Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<RetryPolicy> retryPolicy)
        {
            _tokenSupplier = tokenSupplier;
            _retryPolicy = retryPolicy;
        }

        /// <summary>
        /// Gives b(cu-bus-address) for bus addresses and d(cu-type-load) otherwise.
        /// </summary>
        public static string ToString(Address address)
        {
            // A bus address with central unit 1, bus 2 and address 5 gives "b(1-2-5)"; every other
            // case is read as a device address.
            if (address.AddressCase == Address.AddressOneofCase.BusAddress)
                return $"b({address.BusAddress.CentralUnitNumber}-{address.BusAddress.BusNumber}-{address.BusAddress.AddressNumber})";
            return $"d({address.DeviceAddress.CentralUnitNumber}-{address.DeviceAddress.ComponentType}-{address.DeviceAddress.Load})";
        }
    }
}
