/*
 * Wraps another reader and, when a call throws an exception of type E, calls itself again with the
 * same arguments until the retry limit is spent, then throws a plain Exception. Exceptions of any
 * other type pass straight through. Logs are merged, user-interaction events are forwarded from
 * the wrapped reader, and Dispose disposes that reader.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.NbtSerializers.NbtReader
{
    public class NbtRetryReadPolicy<E, T, R> : INbtReader<T, R>
        where E : Exception
    {
        private readonly INbtReader<T, R> _toRetry;
        private Subject<IObservable<LogEntry>> _logstream = new Subject<IObservable<LogEntry>>();
        private Subject<LogEntry> _innerstream = new Subject<LogEntry>();
        readonly int _totalRetries;
        /// <summary>
        /// The counter is reset when a call completes, so each call gets its own retry budget.
        /// </summary>
        int _retried = 0;
        private IDisposable _logSubscription;
        public IObservable<LogEntry> LogStream { get; private set; }

        public IObservable<object> UserInteractionStream
        {
            get { return _toRetry.UserInteractionStream; }
        }

        public NbtRetryReadPolicy(int totalRetries, INbtReader<T, R> toRetry)
        {
            var connectableObserable = _logstream.Merge().Publish();
            LogStream = connectableObserable;
            _logSubscription = connectableObserable.Connect();
            _logstream.OnNext(_innerstream);
            _logstream.OnNext(toRetry.LogStream);
            _totalRetries = totalRetries;
            _toRetry = toRetry;
        }

        public async Task<R> ApplyRead(T entry, IProgress<ProgressInfo> progress = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                return await _toRetry.ApplyRead(entry, progress, cancellationToken).ConfigureAwait(false);
            }
            catch (E)
            {
                // There are _totalRetries plus one attempts in all: with a limit of 2, the first
                // two failures raise the counter to 1 and 2, and the third failure finds 2 not
                // below 2 and throws.
                if (_retried < _totalRetries)
                {
                    Console.WriteLine("Retry...");
                    _retried++;
                    // The recursive call runs inside this catch block, so the exception it throws
                    // at the limit is not caught again by an outer level and reaches the first
                    // caller.
                    return await ApplyRead(entry, progress, cancellationToken).ConfigureAwait(false);
                }
                else
                {
                    throw new Exception("Failed to do action");
                }
            }
            finally
            {
                _retried = 0;
            }
        }

        public void Dispose()
        {
            _logSubscription.Dispose();
            _logstream.OnCompleted();
            _innerstream.OnCompleted();
            _toRetry.Dispose();
        }
    }
}
