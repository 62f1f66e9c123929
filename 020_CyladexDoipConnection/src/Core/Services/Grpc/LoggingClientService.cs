/*
 * Streams log lines from the logging service as an observable of strings, and sets its log level.
 * ListenAsync opens a server stream, unpacks each Any payload into a PackedLog or LogLine,
 * flattens it into single lines and drops empty ones. When the gateway reports DISCONNECTED or
 * STOPPED, the stream is disposed. Once the sequence ends or fails, it waits on the toError
 * subject until the gateway reports RUNNING and then calls ListenAsync again, so subscribers keep
 * receiving lines across reconnects.
 */
using be.cyladex.g3.proto.endpoints;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints.logging;
using Grpc.Core;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Extensions;
using System.Reactive.Linq;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    internal class LoggingClientService : ServiceBase, ILogging
    {
        private readonly LoggingService.LoggingServiceClient loggingUpdateServiceClient;
        private readonly IObservable<ApiGatewayStatus> _currentStatus;
        /// <summary>
        /// Unwrap returns this one shared instance for unknown payloads, so the reference
        /// comparison in ListenAsync can filter them out.
        /// </summary>
        private static readonly Empty EMPTY = new Empty();

        private Subject<string> toError = new Subject<string>();

        public LoggingClientService(Func<ChannelBase> channelSupplier, Func<CancellationToken, Task<Tuple<string,string>>> tokenSupplier,IObservable<ApiGatewayStatus> currentStatus, Func<RetryPolicy> retryPolicy) : base(tokenSupplier, retryPolicy)
        {
            loggingUpdateServiceClient = new LoggingService.LoggingServiceClient(channelSupplier());
            _currentStatus = currentStatus;
            // The lambda reads the field on each status event, so it fails whichever subject
            // GetNextStream created last, which wakes the pending reconnect.
            _currentStatus.Where(x => x == ApiGatewayStatus.RUNNING).Subscribe(x => toError.OnError(new Exception()));
        }

        public async Task<IObservable<string>> ListenAsync(LogLevel logLevel)
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            var stream = loggingUpdateServiceClient.Listen(new LogLevelRequest {LogLevel = logLevel, SortLogging = false}, metaData);

            // FirstAsync limits this to the first disconnect or stop after this call; disposal
            // errors are swallowed inside the handler.
            _currentStatus.Where(x => x == ApiGatewayStatus.DISCONNECTED || x == ApiGatewayStatus.STOPPED).FirstAsync().Subscribe(x => { try { stream.Dispose(); } catch (Exception) { } });
            return 
                stream
                .AsObservable()
                .Select(x => Unwrap(x))
                .Where(x => x != EMPTY)
                .SelectMany(x => Flatten(x), (x, flattened) => flattened)
                .Where(x => x != string.Empty)
                .OnErrorResumeNext(Observable.Defer(() => GetNextStream(logLevel)));
        }

        private IObservable<string> GetNextStream(LogLevel logLevel)
        {
            // A fresh subject for each retry, since a subject that has already errored cannot
            // signal again.
            toError = new Subject<string>();

            return toError.OnErrorResumeNext(Observable.Defer(async () => await ListenAsync(logLevel)));
        }

        public async Task SetLoglevelAsync(LogLevel logLevel)
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            await loggingUpdateServiceClient.SetLogLevelAsync(new LogLevelRequest {LogLevel = logLevel}, metaData).ConfigureAwait(false);
        }

        private IEnumerable<string> Flatten(IMessage message)
        {
            // A PackedLog yields one string per line, so a pack of three lines emits three items;
            // any other message yields one empty string that the later filter removes.
            if (message is PackedLog) return (message as PackedLog).LogLine.Select(x => x);
            if (message is LogLine) return new string[]{(message as LogLine).LogLine_};
            return new string[] { string.Empty };
        }

        private IMessage Unwrap(Any any)
        {
            if (any.TypeUrl.Contains("PackedLog")) return any.Unpack<PackedLog>();
            if (any.TypeUrl.Contains("LogLine")) return any.Unpack<LogLine>();
            return EMPTY;
        }
    }
}
