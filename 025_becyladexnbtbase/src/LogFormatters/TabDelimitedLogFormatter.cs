using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.nbtbase.LogFormatters
{
    public class TabDelimitedLogFormatter : ILogFormatterAsString
    {
        public string FormatLogEntry(LogEntry log)
        {
            // HH is the 24-hour clock, so morning and evening times stay distinct.
            // Stack trace line breaks become "|" to keep one entry per line.
            return string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}{8}", log.CreatedOn.ToString("dd/MM/yyyy HH:mm:ss.fff"), log.LogLevel.ToString(), log.Origin.ToString(), log.Category, log.Component, log.CentralUnitIdentifier, log.Message, log.ErrorStackTrace != null ? log.ErrorStackTrace.Replace("\r\n", "|") : string.Empty, System.Environment.NewLine);
        }
    }
}
