/*
 * Wraps another reader and lets a call through only if more than the configured number of seconds
 * has passed since the last call it let through, and otherwise throws. Its log entries are merged
 * with the wrapped reader's into one hot LogStream.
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
    public class NbtLockRead<E, T, R> : INbtReader<T, R>
        where E : Exception
    {
        /// <summary>
        /// Starting at DateTime.MinValue means the first call always passes the cooldown check.
        /// </summary>
        private DateTime timestamp = DateTime.MinValue;
        private readonly int _cooldownTimeInSeconds;
        private readonly INbtReader<T, R> _next;
        private Subject<IObservable<LogEntry>> _logstream = new Subject<IObservable<LogEntry>>();
        private Subject<LogEntry> _innerstream = new Subject<LogEntry>();
        private IDisposable _logSubscription;
        public IObservable<LogEntry> LogStream { get; private set; }

        public IObservable<object> UserInteractionStream
        {
            get { return _next.UserInteractionStream; }
        }

        public NbtLockRead(int cooldownTimeInSeconds, INbtReader<T, R> inner)
        {
            _cooldownTimeInSeconds = cooldownTimeInSeconds;
            _next = inner;
            var connectableObserable = _logstream.Merge().Publish();
            LogStream = connectableObserable;
            _logSubscription = connectableObserable.Connect();
            _logstream.OnNext(_innerstream);
            _logstream.OnNext(inner.LogStream);
        }

        public async Task<R> ApplyRead(T entry, IProgress<ProgressInfo> progress = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            var delay = TimeSpan.FromSeconds(_cooldownTimeInSeconds);
            // The comparison is strict and uses local time: with a 5-second cooldown, calls at 0 s
            // and 6 s pass, while calls at 3 s and at exactly 5 s throw.
            if (DateTime.Now - timestamp > delay)
            {
                // The timestamp is set before the wrapped call, so a call that then fails or is
                // cancelled still starts a new cooldown.
                timestamp = DateTime.Now;
                return await _next.ApplyRead(entry, progress, cancellationToken).ConfigureAwait(false);
            }
            else
            {
                throw new Exception("Cooldown");
            }
        }

        public void Dispose()
        {
            _logSubscription.Dispose();
            _logstream.OnCompleted();
            _innerstream.OnCompleted();
            _next.Dispose();
        }
    }
}
