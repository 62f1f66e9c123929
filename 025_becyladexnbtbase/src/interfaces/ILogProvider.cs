using be.cyladex.nbtbase.classes;
using System;

namespace be.cyladex.nbtbase.interfaces
{
    /// <summary>
    /// Provides a observable stream of LogEntries, as they occur during read or writes.
    /// This enables the host to show all steps taken in a progress bar, with real-time UI feedback.
    /// </summary>
    public interface ILogProvider : IDisposable {
        /// <summary>
        /// Implementations are IDisposable; subscribers must not expect entries after disposal.
        /// </summary>
        IObservable<LogEntry> LogStream { get; }
    }
}
