using be.cyladex.nbtbase;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace be.cyladex.nbtbase.interfaces
{
    /// <summary>
    /// Represents a helper class to read project files.
    /// Events are broadcast with an observable (LogProvider) to allow hosts to listen to the reading process
    /// (and show progress to the user).
    /// 
    /// The "host" (Progress / ViewModel) should use the ApplyRead method for the actual reading process.
    /// Generic parameters can be used to enable reading to or from more object than just the supported files or devices.
    /// Simply implement a different reader from this interface.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface INbtReader<in T, R>: ILogProvider
    {
        /// <summary>
        /// A separate stream from LogStream, for prompts to the user during a read.
        /// </summary>
        IObservable<object> UserInteractionStream { get; }

        /// <summary>
        /// T is contravariant, so a reader for a base input type can take a derived entry. The
        /// progress and cancellation token come from the caller.
        /// </summary>
        Task<R> ApplyRead(T entry, IProgress<ProgressInfo> progress, CancellationToken cancellationToken);
    }
}
