/*
 * Sends requests for interface devices over AMQP and matches the replies by correlation id.
 * Fire-and-forget commands go straight to the base class's SendMessageAsync. Queries subscribe to
 * the shared response stream, filtered by a fresh correlation id, before sending, then await the
 * first parsed reply. ListenAsync returns a long-lived stream of unpacked reports and re-sends its
 * listen request each time the gateway status turns RUNNING. Disposing that stream sends a cancel
 * message on a separate routing key.
 */
namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reactive.Linq;
    using System.Reactive.Threading.Tasks;
    using System.Threading.Tasks;
    using RabbitMQ.Client;
    using be.cyladex.g3.proto.endpoints;
    using Cyladex.Doip.Connection.Core.Extensions;
    using Cyladex.Doip.Connection.Core.Interfaces;
    using Cyladex.Doip.Connection.Utils;
    using Google.Protobuf;
    using Google.Protobuf.WellKnownTypes;

    /// <summary>
    /// Implements IInterface; every remote call uses the fixed service name together with the
    /// calling method's name.
    /// </summary>
    internal sealed class TdsInterfaceClientService : AmqpServiceBase, IInterface
    {
        private const string ServiceName = "InterfaceService";

        /// <summary>
        /// Shared instance used as a request body and as a marker value: ListenAsync filters it out
        /// by reference comparison after parsing and unpacking.
        /// </summary>
        private static readonly Empty EMPTY = new Empty();

        /// <summary>
        /// Routing key used only by OnUnsubscribe to end a listen started by ListenAsync.
        /// </summary>
        private readonly string _cancelFromStreamRoutingKey;

        /// <summary>
        /// Replies for all calls arrive on this one stream and are told apart only by
        /// CorrelationId.
        /// </summary>
        private readonly IObservable<AmqpReceivedMessage> _responseStream;

        /// <summary>
        /// Gateway status feed; only ListenAsync uses it, to re-register after the status becomes
        /// RUNNING.
        /// </summary>
        private readonly IObservable<ApiGatewayStatus> _currentStatus;

        /// <summary>
        /// Exchange, routing key, channel factory, token and queue suppliers and retry policy go to
        /// the base class; the streams and cancel routing key stay here.
        /// </summary>
        public TdsInterfaceClientService(string outExchange, string routingKeyDoipProtocol, Func<IModel> connection, Func<System.Threading.CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<string> queueNameSupplier, IObservable<ApiGatewayStatus> currentStatus, IObservable<AmqpReceivedMessage> responseStream, Func<RetryPolicy> retryPolicy, string cancelFromStreamRoutingKey) :
            base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
            this._cancelFromStreamRoutingKey = cancelFromStreamRoutingKey;
            this._currentStatus = currentStatus;
            this._responseStream = responseStream;
            this._currentStatus = currentStatus;
        }

        public Task CancelApplicationUpgradeAsync(BusAddress busAddress)
        {
            if (busAddress == null)
            {
                throw new ArgumentNullException(nameof(busAddress));
            }

            // The bus address itself is the message body.
            return this.SendMessageAsync(busAddress, ServiceName, nameof(this.CancelApplicationUpgradeAsync), Empty);
        }

        public async Task<IDictionary<int, ApplicationInfo>> GetApplicationVersionInfoAsync(short tdsNumber)
        {
            var correlation = Guid.NewGuid().ToString();

            // ToTask subscribes at once, so the filter is listening before the request is sent
            // below. An error header throws into the task. A "finished" header ends the sequence,
            // and FirstAsync then faults because it saw no element. No reply within 5 seconds
            // gives a TimeoutException.
            var stream = this._responseStream.Where(x => x.CorrelationId == correlation)
                .Do(x => x.Headers.ThrowErrorMessageIfPresent())
                .TakeWhile(x => x.Headers.GetResult() != "finished")
                .Select(x => GetApplicationInfoResponse.Parser.ParseFrom(x.Body.ToArray()))
                .Timeout(TimeSpan.FromSeconds(5))
                .FirstAsync().ToTask();

            var request = new GetApplicationVersionInfoRequest() { TdsNumber = tdsNumber };
            await this.SendMessageAsync(request, ServiceName, nameof(this.GetApplicationVersionInfoAsync), Empty, correlationId: correlation);

            // The protobuf map is returned as is, since it already implements IDictionary.
            return (await stream).HardwareVersionInfoMap;
        }

        public async Task<IDictionary<int, IDictionary<int, ApplicationInfo>>> GetApplicationsVersionInfoAsync()
        {
            var correlation = Guid.NewGuid().ToString();

            var stream = this._responseStream.Where(x => x.CorrelationId == correlation)
                .Do(x => x.Headers.ThrowErrorMessageIfPresent())
                .TakeWhile(x => x.Headers.GetResult() != "finished")
                .Select(x => GetApplicationInfosResponse.Parser.ParseFrom(x.Body.ToArray()))
                .Timeout(TimeSpan.FromSeconds(5))
                .FirstAsync().ToTask();

            await this.SendMessageAsync(new Google.Protobuf.WellKnownTypes.Empty(), ServiceName, nameof(this.GetApplicationsVersionInfoAsync), Empty, correlationId: correlation);
            var result = await stream;
            // The protobuf maps are copied into plain dictionaries because the return type needs
            // IDictionary values inside the outer map. For example, TDS 3 with hardware 1 and 2
            // gives dict[3][1] and dict[3][2].
            var dict = new Dictionary<int, IDictionary<int, ApplicationInfo>>();
            foreach (var item in result.TdsVersionInfoMap)
            {
                dict[item.Key] = new Dictionary<int, ApplicationInfo>();
                foreach (var nested in item.Value.HardwareVersionInfoMap)
                {
                    dict[item.Key][nested.Key] = nested.Value;
                }
            }

            return dict;
        }

        public Task ResetInterfaceAsync(BusAddress busAddress)
        {
            // These commands send only the bus address and await no reply.
            return this.SendMessageAsync(busAddress, ServiceName, nameof(this.ResetInterfaceAsync), Empty);
        }

        public Task RecordeCodeAsync(BusAddress busAddress)
        {
            return this.SendMessageAsync(busAddress, ServiceName, nameof(this.RecordeCodeAsync), Empty);
        }

        public Task StartDaliInterfaceSessionAsync(BusAddress busAddress)
        {
            return this.SendMessageAsync(busAddress, ServiceName, nameof(this.StartDaliInterfaceSessionAsync), Empty);
        }

        public Task StopDaliInterfaceSessionAsync(BusAddress busAddress)
        {
            return this.SendMessageAsync(busAddress, ServiceName, nameof(this.StopDaliInterfaceSessionAsync), Empty);
        }

        public async Task<DaliResponse> SendDaliMessageAsync(BusAddress busAddress, byte daliAddress, byte daliCommand, bool isResponseExpected)
        {
            var correlation = Guid.NewGuid().ToString();
            // Same pattern as the version queries: subscribe first, then send, and take the first
            // reply within 5 seconds. This happens even when isResponseExpected is false.
            var stream = this._responseStream.Where(x => x.CorrelationId == correlation)
                .Do(x => x.Headers.ThrowErrorMessageIfPresent())
                .TakeWhile(x => x.Headers.GetResult() != "finished")
                .Select(x => DaliResponse.Parser.ParseFrom(x.Body.ToArray()))
                .Timeout(TimeSpan.FromSeconds(5))
                .FirstAsync().ToTask();

            var message = new DaliMessage() { InterfaceAddress = busAddress, DaliAddress = daliAddress, DaliCommand = daliCommand, IsResponseExpected = isResponseExpected };
            await this.SendMessageAsync(message, ServiceName, nameof(this.SendDaliMessageAsync), Empty, correlationId: correlation);

            return await stream;
        }

        public Task StartApplicationUpgradeAsync(BusAddress busAddress, List<byte> applicationParts = null)
        {
            // With no part list, the upgrade request carries only the address. With a list, each
            // byte is widened to int for the repeated field, so [1, 4] becomes Parts 1 and 4.
            if (applicationParts == null)
            {
                return this.SendMessageAsync(new StartApplicationUpgradeRequest() { Address = busAddress }, ServiceName, nameof(this.StartApplicationUpgradeAsync), Empty);
            }

            var requiredApplicationParts = new RequiredApplicationParts();
            requiredApplicationParts.Parts.AddRange(applicationParts.Select(x => (int)x));

            return this.SendMessageAsync(new StartApplicationUpgradeRequest() { Address = busAddress, Parts = requiredApplicationParts }, ServiceName, nameof(this.StartApplicationUpgradeAsync), Empty);
        }

        public Task TestIrCodeAsync(BusAddress busAddress, byte[] code)
        {
            return this.SendMessageAsync(new TestCodeRequest() { Code = Google.Protobuf.ByteString.CopyFrom(code), InterfaceAddress = busAddress }, ServiceName, nameof(TestIrCodeAsync), Empty);
        }

        public Task SendInterfaceMessageAsync(BusAddress busAddress, byte buscommand, byte[] body, string correlationId = null)
        {
            // The CorrelationId field is set only when one is given, because generated protobuf
            // string setters reject null.
            if (correlationId == null)
            {
                return this.SendMessageAsync(new SendInterfaceMessageRequest() { InterfaceAddress = busAddress, BusCommand = buscommand, Body = ByteString.CopyFrom(body) }, ServiceName, nameof(this.SendInterfaceMessageAsync), Empty);
            }

            return this.SendMessageAsync(new SendInterfaceMessageRequest() { InterfaceAddress = busAddress, BusCommand = buscommand, Body = ByteString.CopyFrom(body), CorrelationId = correlationId }, ServiceName, nameof(this.SendInterfaceMessageAsync), Empty);
        }

        public async Task<IObservable<IMessage>> ListenAsync()
        {
            var correlation = Guid.NewGuid().ToString();

            // Each body is parsed as Any, and a failed parse yields EMPTY, which is dropped. Known
            // type URLs are unpacked, and unknown ones map to EMPTY and are dropped too.
            var stream = this._responseStream.Where(x => x.CorrelationId == correlation).Select(x => this.Parse(x.Body.ToArray())).Where(x => x != EMPTY).OfType<Google.Protobuf.WellKnownTypes.Any>().Select(x => this.Unwrap(x)).Where(x => x != EMPTY);

            // DistinctUntilChanged means a steady RUNNING status sends once, and a later change
            // away and back to RUNNING sends the listen request again under the same correlation
            // id. A failed send is swallowed; the next RUNNING transition retries it.
            var resconnect = this._currentStatus.DistinctUntilChanged().Where(x => x == ApiGatewayStatus.RUNNING).Subscribe(async x =>
            {
                try
                {
                    await this.SendMessageAsync(EMPTY, ServiceName, nameof(this.ListenAsync), Empty, correlationId: correlation);
                }
                catch (Exception)
                {
                }
            });
            // The returned observable carries a callback that runs OnUnsubscribe with this status
            // subscription and correlation id.
            return new WrapperObservable<IMessage>(stream, async () => await this.OnUnsubscribe(resconnect, correlation).ConfigureAwait(false));
        }

        private Task OnUnsubscribe(IDisposable resubscribe, string correlation)
        {
            // Disposing first stops re-sends on later RUNNING transitions before the cancel
            // message goes out.
            resubscribe?.Dispose();
            // The cancel uses the same correlation id as the listen request, so the other side can
            // match the two.
            return this.SendMessageAsync(EMPTY, ServiceName, nameof(this.ListenAsync), this._cancelFromStreamRoutingKey, correlation, false, true);
        }

        private object Parse(byte[] message)
        {
            try
            {
                // Returns object so that a failed parse can return the EMPTY marker instead of
                // throwing into the stream.
                return Any.Parser.ParseFrom(message);
            }
            catch (System.Exception)
            {
                return EMPTY;
            }
        }

        private IMessage Unwrap(Any any)
        {
            // The type URL is matched by substring in this order; for example, a URL ending in
            // "IrResponse" skips the first two tests and is unpacked as IrResponse.
            if (any.TypeUrl.Contains("UpgradeReport"))
            {
                return any.Unpack<UpgradeReport>();
            }
            else if (any.TypeUrl.Contains("ProgramMemoryReport"))
            {
                return any.Unpack<ProgramMemoryReport>();
            }
            else if (any.TypeUrl.Contains("IrResponse"))
            {
                return any.Unpack<IrResponse>();
            }
            else
            {
                return EMPTY;
            }
        }
    }
}
