/*
 * Opens and closes a stream of log lines over AMQP and sets the log level. ListenAsync binds the
 * client queue to the incoming exchange with the logging routing key. It merges the first reply
 * carrying its correlation id with every later message whose routing key ends in ".log.event", and
 * turns each into text lines through Parse, Unwrap and Flatten. The listen request is sent from a
 * handler on the status feed each time the status changes to RUNNING. Unsubscribing stops that
 * handler, unbinds the queue and sends a cancel carrying the same correlation id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using be.cyladex.g3.proto;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.g3.proto.endpoints.logging;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using RabbitMQ.Client;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Utils;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
        internal class LoggingClientService : AmqpServiceBase, ILogging
        {
                /// <summary>
                /// Shared sentinel: Parse and Unwrap return this same instance for unusable
                /// messages, and the pipeline drops them by comparing against it.
                /// </summary>
                private static readonly Empty EMPTY = new Empty();

                private readonly IObservable<ApiGatewayStatus> _currentStatus;
                /// <summary>
                /// Shared stream of received messages; ListenAsync filters it by correlation id for
                /// the first reply and by routing key suffix for log events.
                /// </summary>
                private readonly IObservable<AmqpReceivedMessage> _responseStream;
                private readonly IObserver<Tuple<Exception, AmqpReceivedMessage>> _corruptedAmqpMessages;
                /// <summary>
                /// Routing key used only for the cancel sent in OnUnsubscribe.
                /// </summary>
                private readonly string _cancelFromStreamRoutingKey;
                private readonly string _logginRoutingKey;
                private string _inExchange;

                public LoggingClientService(
                    string outExchange,
                    string inExchange,
                    string routingKeyDoipProtocol,
                    string loggingRoutingKey,
                    Func<IModel> connection,
                    Func<System.Threading.CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
                    Func<string> queueNameSupplier,
                    IObservable<ApiGatewayStatus> currentStatus,
                    IObservable<AmqpReceivedMessage> responseStream,
                    Func<RetryPolicy> retryPolicy,
                    string cancelFromStreamRoutingKey,
                    IObserver<Tuple<Exception, AmqpReceivedMessage>> corruptedAmqpMessages
                )
                : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
                {
                        _cancelFromStreamRoutingKey = cancelFromStreamRoutingKey;
                        _currentStatus = currentStatus;
                        _responseStream = responseStream;
                        _logginRoutingKey = loggingRoutingKey;
                        _inExchange = inExchange;
                        _corruptedAmqpMessages = corruptedAmqpMessages;
                }

                public async Task<IObservable<string>> ListenAsync(be.cyladex.g3.proto.endpoints.LogLevel logLevel)
                {
                        // Binds before the request goes out so log events can reach the queue; the
                        // inner wrapper below is given the matching unbind.
                        _connection().QueueBind(_queueNameSupplier(), _inExchange, _logginRoutingKey);

                        // A fresh id per call ties the first reply and the later cancel to this
                        // one listen session.
                        var correlation = Guid.NewGuid().ToString();
                        // FirstAsync takes only the first matching reply; later messages come
                        // through openStream. The reply is kept from before the request goes out,
                        // so one that comes before the caller subscribes is not lost.
                        var responsStream = _responseStream.Where(x => x.CorrelationId == correlation).FirstAsync().Replay();
                        var firstReply = responsStream.Connect();
                        // Log events are matched by routing key suffix only, not by correlation
                        // id; for example, a message with routing key "x.log.event" passes
                        // whatever its correlation id.
                        var openStream = _responseStream.Where(x => x.RoutingKey.EndsWith(".log.event"));

                        // Concat subscribes to openStream only after the first reply has arrived.
                        // Each message becomes an Any or EMPTY, then a PackedLog, LogLine or
                        // EMPTY, then zero or more strings, and empty strings are dropped. Retry
                        // resubscribes the whole chain on error, and the replayed first reply is
                        // then delivered again.
                        IObservable<string> stream = responsStream.Concat(openStream)
                        .Select(x => Parse(x)).Where(x => x != EMPTY).OfType<Any>().Select(x => Unwrap(x)).Where(x => x != EMPTY)
                        .Select(x => Flatten(x)).SelectMany(x => x).Where(x => x != string.Empty).Retry();
                        stream = new WrapperObservable<string>(stream, () => _connection().QueueUnbind(_queueNameSupplier(),_inExchange, _logginRoutingKey));

                        var request = new LogLevelRequest
                        {
                                LogLevel = logLevel,
                                SortLogging = false
                        };

                        // DistinctUntilChanged keeps repeated RUNNING values from re-sending; only
                        // a change into RUNNING rebinds the queue and sends a new listen request
                        // with the same correlation id. Errors from binding or sending are
                        // swallowed, so the status subscription stays alive.
                        var resubscribe = _currentStatus.DistinctUntilChanged().Where(x => x == ApiGatewayStatus.RUNNING).Subscribe(async x =>
                        {
                                try
                                {
                                        _connection().QueueBind(_queueNameSupplier(), _inExchange, _logginRoutingKey);
                                        // AmqpServiceBase.Empty fills the slot that OnUnsubscribe
                                        // fills with the cancel routing key; the correlation id is
                                        // what lets the first-reply filter above find the answer.
                                        await SendMessageAsync(request, nameof(LoggingService), nameof(ListenAsync), AmqpServiceBase.Empty, correlation, false, true);
                                }
                                catch (Exception)
                                {
                                }
                        });

                        // Unsubscribing stops waiting for the first reply and runs OnUnsubscribe,
                        // which stops the resubscription and sends the cancel with this correlation id.
                        return new WrapperObservable<string>(stream, async () => { firstReply.Dispose(); await OnUnsubscribe(resubscribe, correlation).ConfigureAwait(false); });
                }

                /// <summary>
                /// All failures are swallowed, so a broken connection does not throw back to
                /// whoever disposes the subscription.
                /// </summary>
                private async Task OnUnsubscribe(IDisposable reconnection, string correlationId)
                {
                        try
                        {
                                // The reconnection handler is stopped first so it cannot rebind;
                                // unbinding then stops new log events reaching the queue before
                                // the cancel goes out.
                                reconnection.Dispose();
                                _connection().QueueUnbind(_queueNameSupplier(), _inExchange, _logginRoutingKey);
                                // The cancel body is the empty message; it reuses the listen
                                // command name and the session's correlation id, with the cancel
                                // routing key in place of Empty.
                                await SendMessageAsync(EMPTY, nameof(LoggingService), nameof(ListenAsync), _cancelFromStreamRoutingKey, correlationId, false, true).ConfigureAwait(false);
                        }
                        catch (Exception)
                        {
                        }
                }

                /// <summary>
                /// Returns object rather than Any so the EMPTY sentinel can travel the same stream;
                /// a body that is not a valid Any is reported, with its exception, to the
                /// corrupted-message observer and then filtered out.
                /// </summary>
                private object Parse(AmqpReceivedMessage e)
                {
                        try
                        {
                                return Any.Parser.ParseFrom(e.Body);
                        }
                        catch (Exception ex)
                        {
                                _corruptedAmqpMessages.OnNext(Tuple.Create(ex, e));
                                return EMPTY;
                        }
                }

                public Task SetLoglevelAsync(be.cyladex.g3.proto.endpoints.LogLevel logLevel)
                {
                        var request = new LogLevelRequest
                        {
                                LogLevel = logLevel
                        };
                        // No correlation id is passed and SortLogging keeps its default; only the
                        // level is set.
                        return SendMessageAsync(request, nameof(LoggingService), nameof(SetLoglevelAsync), AmqpServiceBase.Empty, null, false, false);
                }

                /// <summary>
                /// A PackedLog yields each of its lines, a LogLine yields its single text, and
                /// anything else yields one empty string that the Where after SelectMany removes;
                /// for example, a PackedLog with lines "a" and "" yields only "a" downstream.
                /// </summary>
                private IEnumerable<string> Flatten(IMessage message)
                {
                        if (message is PackedLog packedLog)
                                return packedLog.LogLine.Select(x => x);
                        if (message is LogLine logLine)
                                return new string[] { logLine.LogLine_ };
                        return new string[] { string.Empty };
                }

                private IMessage Unwrap(Any any)
                {
                        try
                        {
                                // The type is chosen by a substring of the type URL, with
                                // PackedLog tested first; a failed unpack returns EMPTY, which the
                                // stream drops instead of ending with an error.
                                if (any.TypeUrl.Contains("PackedLog"))
                                        return any.Unpack<PackedLog>();
                                else if (any.TypeUrl.Contains("LogLine"))
                                        return any.Unpack<LogLine>();
                                else
                                        return EMPTY;
                        }
                        catch (InvalidProtocolBufferException)
                        {
                                return EMPTY;
                        }
                }
        }
}
