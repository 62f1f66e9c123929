/*
 * Writes a LogEntry through a given string formatter; the writer is disposable.
 */
using be.cyladex.nbtbase.classes;
using System;

namespace be.cyladex.nbtbase.interfaces
{
    public interface ILogWriter : IDisposable
    {
        void WriteLog(LogEntry log, ILogFormatterAsString logFromatter);
    }
}
