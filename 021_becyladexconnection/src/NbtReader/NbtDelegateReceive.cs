/*
 * Adapts a plain function to the INbtReader contract, so each read finishes at once with the
 * function's result, with no log entries or user interaction requests.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace be.cyladex.connection.NbtReader
{
    public class NbtDelegateReceive<T, R> : INbtReader<T, R>
    {
        private Func<T, R> _passThrough;

        public NbtDelegateReceive(Func<T, R> passThrough)
        {
            _passThrough = passThrough;
        }

        public IObservable<object> UserInteractionStream => Observable.Empty<object>();

        public IObservable<LogEntry> LogStream => Observable.Empty<LogEntry>();

        /// <summary>
        /// Progress and cancellation are ignored, and an exception from the delegate is thrown
        /// straight out of this call, not returned as a faulted task.
        /// </summary>
        public Task<R> ApplyRead(T entry, IProgress<ProgressInfo> progress, CancellationToken cancellationToken)
        {
            return Task.FromResult(_passThrough(entry));
        }

        public void Dispose()
        {
        }
    }
}
