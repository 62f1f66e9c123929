/*
 * Base class holding a message's original bytes.
 */
namespace be.cyladex.communication.Messages
{
    public class RawMessage
    {
        public byte[] OriginalMessage { get; set; }
    }
}
