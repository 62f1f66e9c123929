using System;
using System.Threading.Tasks;

namespace be.cyladex.NbtSerializers.Writer
{
    /// <summary>
    /// Task helpers for the sequential serialization path of IniWriterG3.
    /// </summary>
    internal static class TaskEx
    {
        /// <summary>
        /// Runs the work on the calling thread and returns its outcome as a finished task: the
        /// result, or the exception as a faulted task, so that a later WhenAll sees every failure.
        /// </summary>
        public static Task<T> FromWork<T>(Func<T> work)
        {
            var completion = new TaskCompletionSource<T>();
            try
            {
                completion.SetResult(work());
            }
            catch (Exception e)
            {
                completion.SetException(e);
            }
            return completion.Task;
        }
    }
}
