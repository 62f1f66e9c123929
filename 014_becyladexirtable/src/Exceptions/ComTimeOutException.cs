/*
 * Parameterless ComException subtype, so any catch of ComException also receives it.
 */
namespace be.cyladex.irtable.Exceptions
{
    public class ComTimeOutException : ComException
    {
        public ComTimeOutException()
        {
        }
    }
}
