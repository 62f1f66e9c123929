/*
 * Forwards each call to the IIfThenElse given to the constructor, adding no checks of its own.
 */
using System;
using System.Threading.Tasks;
using Cyladex.Doip.Connection.Core.Interfaces;
using DeviceAddress = be.cyladex.g3.proto.endpoints.DeviceAddress;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    internal class IfThenElseWrapper : IIfThenElse
    {
        IIfThenElse ifThenElse;
        public IfThenElseWrapper(IIfThenElse ifThen)
        {
            ifThenElse = ifThen;
        }

        public async Task OffAsync(DeviceAddress relayAddress)
        {
            try
            {
            await ifThenElse.OffAsync(relayAddress);
            }
            catch (Exception)
            {
                // throw; rethrows the same exception with its original stack trace, so callers see
                // exactly what the inner call raised. The same holds for OnAsync and ToggleAsync,
                // which return the inner task directly.
                throw;
            }
        }

        public Task OnAsync(DeviceAddress relayAddress)
        {
            return ifThenElse.OnAsync(relayAddress);
        }

        public Task ToggleAsync(DeviceAddress relayAddress)
        {
            return ifThenElse.ToggleAsync(relayAddress);
        }
    }
}
