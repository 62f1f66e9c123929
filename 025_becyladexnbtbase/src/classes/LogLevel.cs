namespace be.cyladex.nbtbase.classes
{
    /// <summary>
    /// Severity of a LogEntry, lowest first (the log viewer filters on level &gt;= selected).
    /// The callers name the same level in several spellings; those stand as aliases of the
    /// upper-case names the log viewer lists.
    /// </summary>
    public enum LogLevel
    {
        TRACE,
        DEBUG,
        INFO,
        WARNING,
        ERROR,
        CRITICAL,

        Trace = TRACE,
        Verbose = TRACE,
        Debug = DEBUG,
        Info = INFO,
        INF = INFO,
        Information = INFO,
        INFORMATION = INFO,
        Notice = INFO,
        RELEASE = INFO,
        Warning = WARNING,
        Warn = WARNING,
        WARN = WARNING,
        WRN = WARNING,
        Error = ERROR,
        ERR = ERROR,
        Critical = CRITICAL,
        Fatal = CRITICAL,
        LogCrash = CRITICAL
    }
}
