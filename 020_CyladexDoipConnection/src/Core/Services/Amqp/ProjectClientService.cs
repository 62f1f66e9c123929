/*
 * Queries project interface information over AMQP and turns replies into observables or a single
 * awaited result. Each request gets a new GUID correlation id. Replies are picked out of a shared
 * response stream by matching that id, then parsed as protobuf messages. The streaming calls
 * return a wrapper whose disposal sends a cancel message, on a dedicated routing key, carrying the
 * same correlation id. GetInterfaceInfoOfFoundOrLostAsync also resends its request whenever the
 * gateway status becomes RUNNING again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using Cyladex.Doip.Connection.Core.Extensions;
using Cyladex.Doip.Connection.Utils;
using Empty = Google.Protobuf.WellKnownTypes.Empty;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    internal sealed class ProjectClientService : AmqpServiceBase, Interfaces.IProject
    {
        /// <summary>
        /// Routing key used only by the cancel messages sent when a returned stream is disposed.
        /// </summary>
        private readonly string _cancelFromStreamRoutingKey;
        /// <summary>
        /// Shared stream of all received messages; each method filters it by its own correlation
        /// id.
        /// </summary>
        private readonly IObservable<AmqpReceivedMessage> _responseStream;
        private readonly IObservable<ApiGatewayStatus> _currentStatus;

        /// <summary>
        /// Single shared instance, used both as an empty payload and as the marker Parse returns on
        /// failure; the filters compare against it by reference.
        /// </summary>
        private static readonly Empty EMPTY = new Empty();

        public ProjectClientService(string outExchange,
            string routingKeyDoipProtocol,
            Func<RabbitMQ.Client.IModel> connection,
            Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
            Func<string> queueNameSupplier,
            IObservable<ApiGatewayStatus> currentStatus,
            IObservable<AmqpReceivedMessage> responseStream,
            Func<RetryPolicy> retryPolicy,
            string cancelFromStreamRoutingKey)
            : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
            _responseStream = responseStream;
            _currentStatus = currentStatus;
            _cancelFromStreamRoutingKey = cancelFromStreamRoutingKey;
        }

        /// <summary>
        /// Connects the filtered response stream before sending the request and replays it to the
        /// caller, so replies arriving at once are not lost; the stream ends when a reply carries the
        /// "finished" result header.
        /// </summary>
        public async Task<IObservable<InterfaceSearchInfo>> StartActiveInterfaceSearchAsync(List<Byte> busses, InterfaceType requiredInterfaceType = InterfaceType.InterfaceUnknown)
        {
            var correlation = Guid.NewGuid().ToString();

            var published = _responseStream
                   .Where(x => x.CorrelationId == correlation)
                   .Do(x => x.Headers.ThrowErrorMessageIfPresent())
                   .TakeWhile(x => x.Headers.GetResult() != "finished")
                   .Select(x => Parse(x.Body.ToArray()))
                   .Where(x => x != EMPTY).OfType<InterfaceSearchInfo>().Replay();
            // Connecting here, before the request is sent, starts buffering matching replies at
            // once.
            var replies = published.Connect();

            var startInterfaceRequest = new InterfaceSearchRequest() { InterfaceType = requiredInterfaceType };
            // The byte bus numbers are widened to int for the protobuf field; for example, byte 2
            // becomes 2.
            startInterfaceRequest.BusId.AddRange(busses.Select(x => (int)x));

            await SendMessageAsync(startInterfaceRequest, "ProjectInfoService",
                nameof(StartActiveInterfaceSearchAsync),
                Empty,
                correlation, false, true)
                .ConfigureAwait(false);

            // Unsubscribing stops taking replies and sends a cancel on the cancel routing key with
            // the same correlation id, so the server stops that search.
            return new WrapperObservable<InterfaceSearchInfo>(published,
                    onDispose: async () => { replies.Dispose(); await OnUnsubscribe(correlation).ConfigureAwait(false); });
        }

        private Task OnUnsubscribe(string correlation)
        {
            return SendMessageAsync(EMPTY, "ProjectInfoService", nameof(StartActiveInterfaceSearchAsync)
                , _cancelFromStreamRoutingKey, correlation, false, true);
        }

        /// <summary>
        /// Any parse exception yields EMPTY. Callers then drop that value, so a malformed body is
        /// skipped silently instead of failing the stream.
        /// </summary>
        private object Parse(byte[] message)
        {
            try
            {
                return InterfaceSearchInfo.Parser.ParseFrom(message);
            }
            catch (Exception)
            {
                return EMPTY;
            }
        }

        /// <summary>
        /// Sent without a correlation id, so it is not tied to a particular
        /// StartActiveInterfaceSearchAsync call.
        /// </summary>
        public Task StopActiveInterfaceSearchAsync()
        {
            return SendMessageAsync(EMPTY, "ProjectInfoService", nameof(StopActiveInterfaceSearchAsync), Empty);
        }

        /// <summary>
        /// Unlike the active search, this stream has no error-header check and no "finished" end
        /// condition. It also is not replayed, so replies only reach current subscribers.
        /// </summary>
        public Task<IObservable<InterfaceSearchInfo>> GetInterfaceInfoOfFoundOrLostAsync()
        {
            var correlation = Guid.NewGuid().ToString();

            var published = _responseStream
                    .Where(x => x.CorrelationId == correlation)
                    .Select(x => Parse(x.Body.ToArray()))
                    .Where(x => x != EMPTY)
                    .OfType<InterfaceSearchInfo>();

            // DistinctUntilChanged stops repeated RUNNING values from resending. Only a transition
            // into RUNNING sends the request again, reusing the same correlation so new replies
            // still match the filter. Send failures are swallowed so the status subscription stays
            // alive.
            var reconnnect = _currentStatus
                .DistinctUntilChanged()
                .Where(x => x == ApiGatewayStatus.RUNNING)
                .Subscribe(async x =>
                {
                    try
                    {
                        await SendMessageAsync(EMPTY, "ProjectInfoService",
                            nameof(GetInterfaceInfoOfFoundOrLostAsync), Empty, correlation, false, true);
                    }
                    catch (Exception)
                    {
                    }
                });

            var wrapperObservableT = new WrapperObservable<InterfaceSearchInfo>(published,
                    onDispose: async () => await OnUnsubscribe(reconnnect, correlation).ConfigureAwait(false));

            // Nothing here is awaited; the task is already complete when returned.
            return Task.FromResult(wrapperObservableT as IObservable<InterfaceSearchInfo>);
        }

        private Task OnUnsubscribe(IDisposable disposable, string correlation)
        {
            // The status subscription is disposed first so that no resend can follow the cancel
            // message.
            disposable.Dispose();
            return SendMessageAsync(EMPTY, "ProjectInfoService", nameof(GetInterfaceInfoOfFoundOrLostAsync), _cancelFromStreamRoutingKey, correlation, false, true);
        }

        public async Task<GetProjectInterfaceInfosResponse> GetProjectInterfaceInfosAsync(byte centalUnitNumber, List<byte> busses = null, InterfaceType requiredInterfaceType = InterfaceType.InterfaceUnknown)
        {
            var correlation = Guid.NewGuid().ToString();
            // ToTask subscribes immediately, so replies are captured before the request goes out.
            // Timeout raises TimeoutException if no reply arrives within 5 seconds. If the first
            // matching reply carries "finished", TakeWhile completes empty and FirstAsync fails.
            var published = _responseStream
                    .Where(x => x.CorrelationId == correlation)
                    .Do(x => x.Headers.ThrowErrorMessageIfPresent())
                   .TakeWhile(x => x.Headers.GetResult() != "finished")
                    .Select(x => GetProjectInterfaceInfosResponse.Parser.ParseFrom(x.Body.ToArray()))
                    .Timeout(TimeSpan.FromSeconds(5))
                    .FirstAsync().ToTask();

            GetProjectInterfaceInfosRequest request = null;

            // 255 means "no central unit": with 3 the request carries CentralUnitNumber 3, while
            // with 255 that field is left at its default.
            if (centalUnitNumber != 255)
            {
                request = new GetProjectInterfaceInfosRequest
                {
                    CentralUnitNumber = centalUnitNumber,
                    InterfaceType = requiredInterfaceType
                };
            }
            else
            {
                request = new GetProjectInterfaceInfosRequest
                {
                    InterfaceType = requiredInterfaceType
                };
            }

            // A null list leaves Busses unset, whereas an empty list sends a BusList with no ids.
            if (busses != null)
            {
                request.Busses = new BusList();
                request.Busses.BusId.AddRange(busses.Select(x => (int)x));
            }

            await SendMessageAsync(request, "ProjectInfoService", nameof(GetProjectInterfaceInfosAsync),
           Empty,
           correlation);
            // Awaited only after the send, so a send failure surfaces before any timeout.
            var result = await published;

            return result;
        }
    }
}
