/*
 * Byte-sized codes that separate a bus command from session start and stop messages.
 */
namespace be.cyladex.dalitable.prototcol
{
    public enum DaliMessageType : byte
    {
        daliBusCommand=0
        ,startsession=1
        ,stopsession=2
    }
}
