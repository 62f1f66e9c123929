namespace be.cyladex.nbtbase.interfaces
{
    /// <summary>
    /// Common base of the log formatters; each output form (ILogFormatterAsString) adds its own
    /// FormatLogEntry.
    /// </summary>
    public interface ILogFormatter
    {
    }
}
