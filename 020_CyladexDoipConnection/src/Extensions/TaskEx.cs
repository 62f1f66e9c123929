namespace Cyladex.Doip.Connection.Extensions {
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    //Applied from http://blogs.msdn.com/b/pfxteam/archive/2012/10/05/how-do-i-cancel-non-cancelable-async-operations.aspx
    public static class TaskEx {
        /// <summary>
        /// Creates a new task that cancels the original task after a timespan.
        /// </summary>
        /// <param name="task">The original task that might take some time.</param>
        /// <param name="delay">The time in millisecond the original task may take.</param>
        /// <param name="cancellation">The cancellation token of the original task.</param>
        /// <returns>An awaitable async task.</returns>
        public static async Task TimeoutAfter(this Task task, int delay, CancellationTokenSource cancellation) {
            var delayCancel = new CancellationTokenSource();
            var timeout = Task.Delay(delay, delayCancel.Token);
            if (await Task.WhenAny(task, timeout).ConfigureAwait(false) == timeout) {
                cancellation.Cancel();
                throw new TimeoutException();
            } else {
                delayCancel.Cancel();
            }
            await task;
        }

        /// <summary>
        /// Creates a new task that cancels the original task after a timespan.
        /// </summary>
        /// <param name="task">The original task that might take some time.</param>
        /// <param name="delay">The time in millisecond the original task may take.</param>
        /// <param name="cancellation">The cancellation token of the original task.</param>
        /// <returns>An awaitable async task.</returns>
        public static async Task<T> TimeoutAfter<T>(this Task<T> task, int delay, CancellationTokenSource cancellation) {
            var delayCancel = new CancellationTokenSource();
            var timeout = Task.Delay(delay, delayCancel.Token);
            if (await Task.WhenAny(task, timeout).ConfigureAwait(false) == timeout) {
                cancellation.Cancel();
                throw new TimeoutException();
            } else {
                delayCancel.Cancel();
            }
            return await task;
        }

        public static async Task<T> WithCancellation<T>(this Task<T> task, CancellationToken cancellationToken) {
            var tcs = new TaskCompletionSource<bool>();
            using (cancellationToken.Register(s => ((TaskCompletionSource<bool>)s).TrySetResult(true), tcs)) {
                if (task != await Task.WhenAny(task, tcs.Task)) {
                    throw new OperationCanceledException(cancellationToken);
                }
            }
            return await task;
        }
    }
}
