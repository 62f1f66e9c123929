/*
 * Gives a task that becomes canceled once the token is canceled and otherwise stays pending.
 */
using System.Threading;
using System.Threading.Tasks;

namespace be.cyladex.nbtbase.Extensions
{
    public static class CancellationTokenEx
    {
        public static Task AsTask(this CancellationToken token)
        {
            var tcs = new TaskCompletionSource<object>();
            token.Register(() => tcs.TrySetCanceled());
            return tcs.Task;
        }
    }
}
