/*
 * Builds a TDS message from a message body and also returns an index.
 */
namespace be.cyladex.communication.Interfaces
{
    public interface ITdsMessageConverter
    {
        byte[] MessageToTDSMessage(byte[] messageBody, out int indexToBody);
    }
}
