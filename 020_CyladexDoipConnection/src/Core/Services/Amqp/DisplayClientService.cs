using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Extensions;
using Cyladex.Doip.Connection.Core.Interfaces;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    using be.cyladex.g3.proto;
    using be.cyladex.g3.proto.endpoints;
    using RabbitMQ.Client;
    using System.Reactive.Linq;

    /// <summary>
    /// Represents the implementation of the client side display service methods that sends AMQP messages based on the Display.proto file.
    /// See https://developers.google.com/protocol-buffers/docs/proto3#services on how these service methods look because 
    /// the actual service and service methods don't exist.
    /// </summary>
    internal sealed class DisplayClientService : AmqpServiceBase, IDisplay
    {
        /// <summary>
        /// One shared empty message serves as the body of every display-list request.
        /// </summary>
        private static readonly Empty EMPTY = new Empty();
        private readonly IObservable<AmqpReceivedMessage> _responseStream;
        private readonly IObserver<Tuple<Exception, AmqpReceivedMessage>> _corruptedAmqpMessages;

        /// <summary>
        /// The response stream is shared by all callers, so each query picks its own reply by
        /// correlation id; broken reply bodies are reported to the corrupted-message observer.
        /// </summary>
        public DisplayClientService(string outExchange, string routingKeyDoipProtocol, Func<IModel> connection, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<string> queueNameSupplier, IObservable<AmqpReceivedMessage> responseStream, Func<RetryPolicy> retryPolicy, IObserver<Tuple<Exception, AmqpReceivedMessage>> corruptedAmqpMessages)
            : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
            _responseStream = responseStream;
            _corruptedAmqpMessages = corruptedAmqpMessages;
        }

        #region Public Methods

        /// <summary>
        /// Turn off the display with the specified <paramref name="displayAddress"/>. 
        /// </summary>
        /// <param name="displayAddress">The display address.</param>
        /// <returns></returns>
        public Task DisplayOffAsync(DeviceAddress displayAddress)
        {
            if (displayAddress == null)
                throw new ArgumentNullException(nameof(displayAddress));

            // Only Display addresses are accepted here; other component types throw before
            // sending.
            if (displayAddress.ComponentType != (int)ComponentType.Display)
                throw new InvalidDeviceAddressException(displayAddress, $"Invalid device component type. Type needs to be {ComponentType.Display.ToString()}");

            return SendMessageAsync(displayAddress, nameof(DisplayService), nameof(DisplayOffAsync), displayAddress);
        }


        /// <summary>
        /// Turn on the display with the specified <paramref name="displayAddress"/>. 
        /// </summary>
        /// <param name="displayAddress">The display address.</param>
        /// <returns></returns>
        public Task DisplayOnAsync(DeviceAddress displayAddress)
        {
            if (displayAddress == null)
                throw new ArgumentNullException(nameof(displayAddress));

            if (displayAddress.ComponentType != (int)ComponentType.Display)
                throw new InvalidDeviceAddressException(displayAddress, $"Invalid device component type. Type needs to be {ComponentType.Display.ToString()}");

            return SendMessageAsync(displayAddress, nameof(DisplayService), nameof(DisplayOnAsync), displayAddress);
        }

        /// <summary>
        /// Get a list of all the connected displays. Exclude the current display from the list when the <paramref name="excludeCurrent" /> is true.
        /// </summary>
        /// <param name="excludeCurrent">Exclude the current display from the list when <paramref name="excludeCurrent" /> is true.</param>
        /// <returns></returns>
        /// <exception cref="System.TimeoutException">GetDisplaysAsync timeout</exception>
        public async Task<List<DisplayInfo>> GetDisplaysAsync(bool excludeCurrent = false)
        {
            // The subscription pipeline is built before the request goes out so a quick reply is
            // not missed; ToTask subscribes at once, before the send.
            var correlation = Guid.NewGuid().ToString();
            // A reply carrying an error header throws from Do, ending the wait with that error;
            // replies whose result is not "success" are skipped, so the wait then ends only
            // through the timeout.
            var response = _responseStream.Where(x => x.CorrelationId == correlation)
                .Do(x => IDictonaryEx.ThrowErrorMessageIfPresent(x.Headers))
                .Where(x => IDictonaryEx.GetResult(x.Headers) == "success")
                .Select(x => Parser(x, DisplayListResponse.Parser))
                .Timeout(TimeSpan.FromSeconds(5)).FirstAsync().ToTask();

            // The JWT header is asked for so the token id of this client can be read back and
            // compared with each display's token id.
            global::Grpc.Core.Metadata headers = await SendMessageAsync(EMPTY, nameof(DisplayService), nameof(GetDisplaysAsync), Empty, correlation, includeJwtTokenId: true);

            // The jwtId entry is removed once read, so later use of these headers no longer sees
            // it.
            string tokenId = headers.Get("jwtId").Value;
            headers.Remove(headers.Get("jwtId"));

            DisplayListResponse result = await response;

            // With excludeCurrent, every display whose token id matches this client's is dropped;
            // otherwise the full list is copied.
            var results = excludeCurrent ? result.Displays.Where(x => x.TokenId != tokenId).ToList() : result.Displays.ToList();
            return results;
        }

        public async Task<DisplayInfo> GetcurrentDisplayAsync()
        {
            var correlation = Guid.NewGuid().ToString();
            // Here Timeout comes after FirstAsync, unlike in GetDisplaysAsync, but both give up
            // five seconds after subscribing without a matching reply.
            var response = _responseStream.Where(x => x.CorrelationId == correlation)
                .Do(x => IDictonaryEx.ThrowErrorMessageIfPresent(x.Headers))
                .Where(x => IDictonaryEx.GetResult(x.Headers) == "success")
                .Select(x => Parser(x, DisplayListResponse.Parser))
                .FirstAsync().Timeout(TimeSpan.FromSeconds(5)).ToTask();

            // The same list request as GetDisplaysAsync is sent, under that method's name, and the
            // current display is picked out locally.
            global::Grpc.Core.Metadata headers = await SendMessageAsync(EMPTY, nameof(DisplayService), nameof(GetDisplaysAsync), Empty, correlation, includeJwtTokenId: true);

            string tokenId = headers.Get("jwtId").Value;
            headers.Remove(headers.Get("jwtId"));

            DisplayListResponse result = await response;
            // First throws if no display in the reply has this client's token id.
            return result.Displays.First(x => x.TokenId == tokenId);
        }

        public Task SendMessageAsync(DeviceAddress displayAddress, string content)
        {
            if (displayAddress == null)
                throw new ArgumentNullException(nameof(displayAddress));

            if (displayAddress.ComponentType != (int)ComponentType.Display)
                throw new InvalidDeviceAddressException(displayAddress, $"Invalid device component type. Type needs to be {ComponentType.Display.ToString()}");

            var request = new SendMessageRequest
            {
                Address = displayAddress,
                Content = content
            };
            return SendMessageAsync(request, nameof(DisplayService), nameof(SendMessageAsync), displayAddress);
        }

        /// <summary>
        /// A body that will not parse is reported together with its message and then rethrown, so
        /// the awaiting caller still sees the failure.
        /// </summary>
        private T Parser<T>(AmqpReceivedMessage message, MessageParser<T> messageParser) where T : IMessage<T>
        {
            try
            {
                return messageParser.ParseFrom(message.Body);
            }
            catch (Exception e)
            {
                _corruptedAmqpMessages.OnNext(Tuple.Create(e, message));
                throw;
            }
        }
        #endregion
    }
}
