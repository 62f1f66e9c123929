/*
 * Parameterless ComException subtype, so handlers catching ComException also catch it.
 */
namespace be.cyladex.irtable.Exceptions
{
    public class NoAVInterfaceException : ComException
    {
        public NoAVInterfaceException()
        {
        }
    }
}
