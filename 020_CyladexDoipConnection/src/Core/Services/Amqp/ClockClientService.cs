/*
 * Fetches clocks by sending a GetClocksRequest over the message channel and awaiting the matching
 * reply from the shared response stream. The reply task is built, and so subscribed, before the
 * send, under the same correlation id, so the filter is ready when the answer arrives.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Extensions;
using Interfaces = Cyladex.Doip.Connection.Core.Interfaces;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    internal class ClockClientService : AmqpServiceBase, Interfaces.IClock
    {
        private readonly IObservable<AmqpReceivedMessage> _responseStream;

        public ClockClientService(
            string outExchange,
            string routingKeyDoipProtocol,
            Func<RabbitMQ.Client.IModel> connection,
            Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
            Func<string> queueNameSupplier,
            IObservable<AmqpReceivedMessage> responseStream,
            Func<RetryPolicy> retryPolicy
        ) : base(
            outExchange,
            routingKeyDoipProtocol,
            connection,
            tokenSupplier,
            queueNameSupplier,
            retryPolicy)
        {
            _responseStream = responseStream;
        }

        public async Task<GetClocksResponse> GetClocksAsync(GetClocksRequest request)
        {
            var correlation = Guid.NewGuid().ToString();

            // Same reply handling as the chart request: a header error check, a "finished" result
            // that ends with no element so FirstAsync throws, a five second timeout, then the
            // first body parsed as GetClocksResponse.
            var responseAsIObservable = _responseStream.Where(x => x.CorrelationId == correlation)
                .Do(x => x.Headers.ThrowErrorMessageIfPresent())
                .TakeWhile(x => x.Headers.GetResult() != "finished")
                .Select(x => GetClocksResponse.Parser.ParseFrom(x.Body.ToArray()))
                .Timeout(TimeSpan.FromSeconds(5))
                .FirstAsync().ToTask();

            await SendMessageAsync(request, nameof(ClockService), nameof(GetClocksAsync), Empty, correlationId: correlation);

            // The parsed protobuf reply is returned as is, with no mapping into another type.
            return await responseAsIObservable;
        }
    }
}
