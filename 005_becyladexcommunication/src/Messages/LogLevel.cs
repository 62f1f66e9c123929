/*
 * Message severities from Trace at 0 up to Error at 4.
 */
namespace be.cyladex.communication.Messages
{
    public enum LogLevel
    {
        Trace,

        Debug,

        Info,

        Warning,

        Error
    }
}
