/*
 * Exposes a cancellation token as a task that never completes normally and becomes canceled once
 * the token fires; an already canceled token cancels it at once.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Extensions {
    public static class CancellationTokenEx {

        public static Task<T> AsTask<T>(this CancellationToken token){
            var completionSource = new TaskCompletionSource<T>();
            token.Register(()=> completionSource.TrySetCanceled(),false);
            return completionSource.Task;
        }
    }
}
