/*
 * Streams log entries from a remote service as an observable and reopens the stream after it ends.
 * ListenAsync builds authorized metadata and an optional start and end range, takes a client from
 * the supplier and opens a server stream. It then unpacks each Any payload into a single or packed
 * log message and flattens the result into individual entries. The call is disposed on the first
 * DISCONNECTED or STOPPED gateway status after it began. When the stream ends or fails,
 * GetNextStream installs a fresh subject and, once that subject ends, calls ListenAsync again
 * without a time range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Cyladex.Doip.Connection.Extensions;
using Cyladex.Doip.Connection.Core.Interfaces;
using PortaLog = be.cyladex.g3.proto.endpoints.PortaLog;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    internal class PortaClientService : ServiceBase, IPorta
    {
        /// <summary>
        /// Holds a supplier rather than a client, so each ListenAsync call asks it for a client.
        /// </summary>
        private readonly Func<PortaService.PortaServiceClient> _portaClientSupplier;
        private readonly IObservable<ApiGatewayStatus> _currentStatus;

        /// <summary>
        /// GetNextStream replaces this field each time a stream ends, and the resumed listen waits
        /// on the current instance.
        /// </summary>
        private Subject<PortaLog> toError = new Subject<PortaLog>();

        public PortaClientService(Func<PortaService.PortaServiceClient> channel,
            Func<System.Threading.CancellationToken, System.Threading.Tasks.Task<Tuple<string, string>>> tokenSupplier,
            IObservable<ApiGatewayStatus> currentStatus,
            Func<RetryPolicy> retryPolicy
        ) : base(tokenSupplier, retryPolicy)
        {
            _portaClientSupplier = channel;
            _currentStatus = currentStatus;
        }

        /// <summary>
        /// Unwrap returns this shared instance for unrecognized payloads, so the reference
        /// comparison in ListenAsync can drop them.
        /// </summary>
        private static readonly Empty EMPTY = new Empty();

        public async Task<IObservable<PortaLog>> ListenAsync(DateTime startTime = default, DateTime endTime = default)
        {
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            var logRequest = new LogRequest();
            // A default DateTime means no lower bound. Only whole fields are sent: a start of
            // 14:05:30.750 becomes Hour 14, Minute 5 and Seconds 30, and DateTime.Kind is ignored.
            if (startTime != default)
                logRequest.Start = new SimpleDateTime
                {
                    Year = startTime.Year,
                    Month = startTime.Month,
                    Day = startTime.Day,
                    Hour = startTime.Hour,
                    Minute = startTime.Minute,
                    Seconds = startTime.Second
                };
            // The end bound follows the same rule, so leaving endTime at its default leaves End
            // unset.
            if (endTime != default)
                logRequest.End = new SimpleDateTime
                {
                    Year = endTime.Year,
                    Month = endTime.Month,
                    Day = endTime.Day,
                    Hour = endTime.Hour,
                    Minute = endTime.Minute,
                    Seconds = endTime.Second
                };
            var stream = _portaClientSupplier().Listen(logRequest, metaData);
            // FirstAsync makes this a one-shot subscription per listen call, so only the first
            // matching status disposes this stream.
            _currentStatus.Where(x => x==ApiGatewayStatus.DISCONNECTED || x==ApiGatewayStatus.STOPPED).FirstAsync().Subscribe(x =>
            {
                try
                {
                    stream.Dispose();
                }
                catch (Exception)
                {
                    // at this point the grpc-tunnel-client is already disposed with not disconnected active streams
                }
            });

            // Each payload passes through four steps: it is unwrapped, unknown types are filtered
            // out, packed and single messages become lists, and SelectMany emits their entries one
            // by one. OnErrorResumeNext moves on whether the stream completes or fails.
            return stream
                .AsObservable()
                .Select(x => Unwrap(x))
                .Where(x => x != EMPTY)
                .Select(x => Flatten(x))
                .SelectMany(x => x)
                .OnErrorResumeNext(Observable.Defer(() => GetNextStream()));
        }

        private IObservable<PortaLog> GetNextStream()
        {
            // The new subject is stored before the deferred listen subscribes to it, so the
            // resumed listen waits on the instance held in the field.
            toError = new Subject<PortaLog>();
            return toError
                .OnErrorResumeNext(Observable.Defer(async () => await ListenAsync(startTime:default, endTime:default)));
        }

        private IEnumerable<PortaLog> Flatten(IMessage message)
        {
            // For example, a packed message with three entries yields three PortaLog items
            // downstream.
            if (message is PackedPortaLog p)
            {
                return p.LogEntry.Select(x => x);
            }

            if (message is PortaLog log)
            {
                return new List<PortaLog> {log};
            }

            // Anything else yields no entries rather than null, so SelectMany simply emits nothing
            // for it.
            return new List<PortaLog>();
        }

        private IMessage Unwrap(Any any)
        {
            // This order matters. "PackedPortaLog" also contains "PortaLog", so testing the single
            // type first would unpack packed payloads as the wrong message type.
            if (any.TypeUrl.Contains("PackedPortaLog"))
                return any.Unpack<PackedPortaLog>();
            if (any.TypeUrl.Contains("PortaLog"))
                return any.Unpack<PortaLog>();

            return EMPTY;
        }
    }
}
