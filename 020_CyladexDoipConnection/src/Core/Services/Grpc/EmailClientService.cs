/*
 * Sends an authorized trigger request for a device address that must be of the email component
 * type. The address is checked locally before any metadata is built or any call is made. When the
 * call fails, an Unauthenticated status is turned into an AuthorizationException built from the
 * status detail and the "isguest" and "username" trailers. Any other RpcException is rewrapped as
 * a plain Exception.
 */
namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    using be.cyladex.g3.proto.endpoints;
    using Interfaces;
    using Exceptions;
    using Google.Protobuf;
    using Google.Protobuf.WellKnownTypes;
    using Extensions;
    using Cyladex.Doip.Connection.Extensions;
    using global::Grpc.Core;
    using System;
    using System.Threading.Tasks;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using Core;

    /// <summary>
    /// Client class with convenience methods to interact with the email service api of the G3. Also deals
    /// with extra overloads that need to compensate for connection interrupts.
    /// </summary>
    internal sealed class EmailClientService : ServiceBase, IEmail
    {
        private readonly EmailService.EmailServiceClient _emailClient;

        public EmailClientService(Func<ChannelBase> channel, Func<CancellationToken, Task<Tuple<String,String>>> tokenSupplier,
            Func<RetryPolicy> retryPolicy) :
            base(tokenSupplier, retryPolicy)
        {
            // The channel factory is called once here, and every trigger call reuses the resulting
            // client.
            _emailClient = new EmailService.EmailServiceClient(channel());
        }

        /// <inheritdoc cref="IEmail.TriggerAsync(DeviceAddress)"/>
        public async Task TriggerAsync(DeviceAddress emailAddress)
        {
            _ = emailAddress ?? throw new ArgumentNullException(nameof(emailAddress));
            // ComponentType is stored as a uint, so the enum is cast before comparing. A step
            // address, for example, fails here without touching the token supplier.
            if (emailAddress.ComponentType != (uint)ComponentType.Email)
                throw new InvalidDeviceAddressException(emailAddress, $"Invalid device component type. Type needs to be { ComponentType.Email }");

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                _ = await _emailClient.TriggerAsync(emailAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {

                // This path expects the "isguest" trailer to hold boolean text such as "true". The
                // address is passed along so the exception can name the device that was refused.
                if (ex.Status.StatusCode == StatusCode.Unauthenticated)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"), emailAddress);
                else
                    throw new Exception(ex.Message,ex);
            }
        }
    }
}
