/*
 * Client for user-management requests over AMQP. Each call creates a fresh correlation id, filters
 * the shared response stream by that id, sends the request through the base class and then awaits
 * the first reply. A reply that carries an error header raises that error, and a reply marked
 * finished ends the stream. Reply bodies are parsed as protobuf, and parse failures are reported
 * to a corrupted-message observer before they are rethrown. Setting or destroying a user context
 * is not supported and throws.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Google.Protobuf;
using Grpc.Core;
using RabbitMQ.Client.Events;
using Cyladex.Doip.Connection.Core.Extensions;
using be.cyladex.g3.proto.endpoints;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    internal class UserManagementClientService : AmqpServiceBase, Interfaces.IUserManagement
    {
        /// <summary>
        /// Shared stream of all incoming replies, which each call narrows by its own correlation
        /// id.
        /// </summary>
        private readonly IObservable<AmqpReceivedMessage> _responseStream;
        /// <summary>
        /// Receives every reply whose body failed to parse, paired with the exception that parsing
        /// raised.
        /// </summary>
        private readonly IObserver<Tuple<Exception, AmqpReceivedMessage>> _corruptedAmqpMessages;

        public UserManagementClientService(string outExchange,
            string routingKeyDoipProtocol,
            Func<RabbitMQ.Client.IModel> connection,
            Func<System.Threading.CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
            Func<string> queueNameSupplier,
            IObservable<AmqpReceivedMessage> responseStream,
            Func<RetryPolicy> retryPolicy,
            IObserver<Tuple<Exception, AmqpReceivedMessage>> corruptedAmqpMessages) :
            base(outExchange: outExchange,
                routingKeyDoipProtocol: routingKeyDoipProtocol,
                connection: connection,
                tokenSupplier: tokenSupplier,
                queueNameSupplier: queueNameSupplier,
                retryPolicy: retryPolicy)
        {
            _responseStream = responseStream;
            _corruptedAmqpMessages = corruptedAmqpMessages;
        }

        public Task<GuidResponse> SetUserContextByPinCodeAsync(string pinCode)
        {
            throw new NotImplementedException("Unable to set a usercontext by pin over a connection identified by a device. The device is the user context");
        }

        /// <summary>
        /// Asks about all the given addresses in one request and returns the per-component results
        /// from the first reply.
        /// </summary>
        public async Task<IEnumerable<AccessToComponentResult>> HasAccessToComponentsAsync(List<DeviceAddress> deviceAddresses)
        {
            var correlation = Guid.NewGuid().ToString();

            // If the first matching reply is marked finished, TakeWhile completes with no element
            // and FirstAsync fails. If no matching reply arrives within 5 seconds, Timeout raises
            // a TimeoutException.
            var observable = _responseStream
                .Where(x => x.CorrelationId == correlation)
                .Do(x => x.Headers.ThrowErrorMessageIfPresent())
                .TakeWhile(x => x.Headers.GetResult() != "finished")
                .Select(x => Parse(x, HasAccessToComponentsResponse.Parser))
                .Timeout(TimeSpan.FromSeconds(5)).FirstAsync().ToTask();

            var request = new HasAccessToComponentsRequest();
            // The sequence overload appends every address to the repeated field of the request.
            request.DeviceAddresses.Add(deviceAddresses);

            // The service and method names select the remote handler, and the correlation id is
            // the one the filter above waits for.
            await this.SendMessageAsync(request, "UserManagementService", "HasAccessToComponentsAsync", Empty, correlation);

            // The subscription was made before the send, so a reply that arrives during the send
            // is still seen.
            var response = await observable;

            return response.AccessToComponents;
        }

        /// <summary>
        /// Sends the device address itself as the request body, with no wrapping request message,
        /// and returns the HasAccess flag of the first reply.
        /// </summary>
        public async Task<bool> HasAccessToComponentAsync(DeviceAddress deviceAddress)
        {
            var correlation = Guid.NewGuid().ToString();

            // ToTask subscribes at this point, before the send, so the same ordering holds as in
            // the method above.
            var observable = _responseStream
                .Where(x => x.CorrelationId == correlation)
                .Do(x => x.Headers.ThrowErrorMessageIfPresent())
                .TakeWhile(x => x.Headers.GetResult() != "finished")
                .Select(x => Parse(x, HasAccessToComponentResponse.Parser))
                .Timeout(TimeSpan.FromSeconds(5)).FirstAsync().ToTask();

            await SendMessageAsync(deviceAddress, "UserManagementService", "HasAccessToComponentAsync", Empty, correlation);

            var response = await observable;
            return response.HasAccess;
        }

        /// <summary>
        /// Uses the same exchange as HasAccessToComponentAsync but ignores the access flag. The
        /// call fails only through an error header, a reply marked finished, a parse error or the
        /// 5-second timeout.
        /// </summary>
        public async Task CheckAccessToComponentAsync(DeviceAddress deviceAddress)
        {
            var correlation = Guid.NewGuid().ToString();

            var observable = _responseStream
                .Where(x => x.CorrelationId == correlation)
                .Do(x => x.Headers.ThrowErrorMessageIfPresent())
                .TakeWhile(x => x.Headers.GetResult() != "finished")
                .Select(x => Parse(x, HasAccessToComponentResponse.Parser))
                .Timeout(TimeSpan.FromSeconds(5)).FirstAsync().ToTask();

            await SendMessageAsync(deviceAddress, "UserManagementService", "CheckAccessToComponentAsync", Empty, correlation);

            // Awaiting the task still surfaces any exception from the reply stream, even though
            // the parsed value is discarded.
            await observable;
        }

        /// <summary>
        /// Parses the raw message body with the protobuf parser passed in by the caller.
        /// </summary>
        private T Parse<T>(AmqpReceivedMessage e, MessageParser<T> messageParser) where T : IMessage<T>
        {
            try
            {
                return messageParser.ParseFrom(e.Body);
            }
            catch (Exception ex)
            {
                // The bad message is published before the rethrow, so the observer sees it even
                // though the exception then faults the caller's task through the Select.
                _corruptedAmqpMessages.OnNext(new Tuple<Exception, AmqpReceivedMessage>(ex, e));
                throw;
            }
        }

        public Task DestroyUserContextAsync()
        {
            throw new NotImplementedException("Unable to destroy user context. Because a device is mapped to the user context. Please log out and log in with a different device");
        }
    }
}
