using be.cyladex.nbtbase;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace be.cyladex.nbtbase.interfaces
{
    /// <summary>
    /// Represents a generic file writer. T can be any (nbt) file, the writer can do with it what it wants.
    /// Has a log provider for UI feedback, and support for progress. Implements IDisposable to flush and / or close any streams.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface INbtWriter<in T, R>: ILogProvider
    {
        /// <summary>
        /// T is contravariant. Writes report through the progress and LogStream, and stop when the
        /// token is cancelled.
        /// </summary>
        Task<R> ApplyWrite(T toApply, IProgress<ProgressInfo> progress, CancellationToken cancellationToken);
    }
}
