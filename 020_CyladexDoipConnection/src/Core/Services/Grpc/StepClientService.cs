/*
 * Turns a step device off or advances it to its next step through two unary gRPC calls. Both
 * methods follow the same sequence: reject a null address, reject an address whose ComponentType
 * is not Step, build authorization metadata, then call. Both translate failures the same way:
 * Unauthenticated becomes an AuthorizationException carrying the trailers and the address, and
 * anything else becomes a plain Exception wrapping the original.
 */
namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    using be.cyladex.g3.proto.endpoints;
    using Core;
    using Exceptions;
    using Extensions;
    using Cyladex.Doip.Connection.Extensions;
    using global::Grpc.Core;
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Client class with convenience methods to interact with the step service api of the G3. Also deals
    /// with extra overloads that need to compensate for connection interrupts.
    /// </summary>
    internal sealed class StepClientService : ServiceBase, Interfaces.IStep
    {
        private readonly StepService.StepServiceClient _stepClient;

        public StepClientService(Func<ChannelBase> channel, Func<CancellationToken, Task<Tuple<String,String>>> tokenSupplier,
            Func<RetryPolicy> retryPolicy) : base(tokenSupplier, retryPolicy)
        {
            // The channel factory is invoked once, and both methods share the resulting client.
            _stepClient = new StepService.StepServiceClient(channel());
        }

        /// <inheritdoc cref="Interfaces.IStep.OffAsync(DeviceAddress)"/>
        public async Task OffAsync(DeviceAddress stepAddress)
        {
            _ = stepAddress ?? throw new ArgumentNullException(nameof(stepAddress));
            // The enum is cast to uint to match the address field, so an email address, for
            // example, fails here with InvalidDeviceAddressException before any network call.
            if (stepAddress.ComponentType != (uint)ComponentType.Step)
                throw new InvalidDeviceAddressException(stepAddress, $"Invalid device component type. Type needs to be { ComponentType.Step }");

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                // OffAsync maps to the service's SetOff RPC, and its reply is discarded.
                _ = await _stepClient.SetOffAsync(stepAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {

                // This path expects an "isguest" trailer holding boolean text and a "username"
                // trailer.
                if (ex.Status.StatusCode == StatusCode.Unauthenticated)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")), 
                        ex.Trailers.GetValue("username"), stepAddress);
                else
                    throw new Exception(ex.Message,ex);
            }
        }

        /// <inheritdoc cref="Interfaces.IStep.NextAsync(DeviceAddress)"/>
        public async Task NextAsync(DeviceAddress stepAddress)
        {
            _ = stepAddress ?? throw new ArgumentNullException(nameof(stepAddress));
            // Applies the same component-type check as OffAsync, so only step addresses reach the
            // Next RPC.
            if (stepAddress.ComponentType != (uint)ComponentType.Step)
                throw new InvalidDeviceAddressException(stepAddress, $"Invalid device component type. Type needs to be { ComponentType.Step }");

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                // The reply is discarded; the call succeeds unless the gRPC call throws.
                _ = await _stepClient.NextAsync(stepAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {

                // Uses the same translation as OffAsync, including the step address in the
                // AuthorizationException.
                if (ex.Status.StatusCode == StatusCode.Unauthenticated)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")), 
                        ex.Trailers.GetValue("username"), stepAddress);
                else
                    throw new Exception(ex.Message,ex);
            }
        }
    }
}
