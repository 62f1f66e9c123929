using System;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace VideoImageProvider
{
    internal static class DispatcherExtensions
    {
        /// <summary>
        /// Runs the action on the dispatcher's thread, at once when called there as Invoke does, and
        /// completes once it has run, with its exception if it threw. Mono's WindowsBase queues work
        /// only through BeginInvoke: its Invoke never returns, and DispatcherOperation.Task and Wait
        /// throw NotImplementedException.
        /// </summary>
        public static Task RunAsync(this Dispatcher dispatcher, Action action, DispatcherPriority priority = DispatcherPriority.Send)
        {
            if (dispatcher.CheckAccess())
            {
                action();
                return Task.CompletedTask;
            }
            // The awaiting reader goes on on the thread pool, not inside the dispatcher's frame.
            var done = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
            dispatcher.BeginInvoke(priority, () =>
            {
                try { action(); done.SetResult(null); }
                catch (Exception e) { done.SetException(e); }
            });
            return done.Task;
        }
    }
}
