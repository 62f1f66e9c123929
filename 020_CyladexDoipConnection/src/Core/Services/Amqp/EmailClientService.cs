using System;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;
using static be.cyladex.g3.proto.endpoints.DimOnRequest.Types;
using static be.cyladex.g3.proto.endpoints.DimToggleRequest.Types;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    using be.cyladex.g3.proto;
    using be.cyladex.g3.proto.endpoints;
    using RabbitMQ.Client;

    /// <summary>
    /// Represents the implementation of the client side email service methods that sends AMQP messages based on the Email.proto file.
    /// See https://developers.google.com/protocol-buffers/docs/proto3#services on how these service methods look because 
    /// the actual service and service methods don't exist.
    /// </summary>
    internal sealed class EmailClientService : AmqpServiceBase, IEmail
    {
        /// <summary>
        /// The base gets the exchange, routing key and suppliers as they are; nothing extra is
        /// kept.
        /// </summary>
        public EmailClientService(string outExchange, string routingKeyDoipProtocol, Func<IModel> connection, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<string> queueNameSupplier, Func<RetryPolicy> retryPolicy)
            : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
        }

        #region Public Methods
        /// <summary>
        /// Triggers the email with the specified email address.
        /// </summary>
        /// <param name="emailAddress">The email address.</param>
        /// <returns></returns>
        public Task TriggerAsync(DeviceAddress emailAddress)
        {
            if (emailAddress == null)
                throw new ArgumentNullException(nameof(emailAddress));

            // Only Email addresses are valid; another component type throws before anything is
            // sent.
            if (emailAddress.ComponentType != (int)ComponentType.Email)
                throw new InvalidDeviceAddressException(emailAddress, $"Invalid device component type. Type needs to be {ComponentType.Email.ToString()}");

            // The address alone is the message body, so triggering carries no recipient or text;
            // what gets sent is set by the configured e-mail component.
            return SendMessageAsync(emailAddress, nameof(EmailService), nameof(TriggerAsync), emailAddress);
        }
        #endregion
    }
}
