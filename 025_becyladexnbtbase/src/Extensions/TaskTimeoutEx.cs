using System;
using System.Threading.Tasks;

namespace be.cyladex.nbtbase.Extensions
{
    public static class TaskTimeoutEx
    {
        /// <summary>
        /// Waits for the task at most the given milliseconds and throws TimeoutException when it
        /// has not finished by then; the task itself keeps running.
        /// </summary>
        public static async Task TimeoutAfter(this Task task, int millisecondsTimeout)
        {
            if (await Task.WhenAny(task, Task.Delay(millisecondsTimeout)).ConfigureAwait(false) != task)
                throw new TimeoutException();
            await task.ConfigureAwait(false);
        }

        public static async Task<T> TimeoutAfter<T>(this Task<T> task, int millisecondsTimeout)
        {
            if (await Task.WhenAny(task, Task.Delay(millisecondsTimeout)).ConfigureAwait(false) != task)
                throw new TimeoutException();
            return await task.ConfigureAwait(false);
        }
    }
}
