/*
 * Marks a message as internal or external; Internal is the default.
 */
namespace be.cyladex.communication.Messages
{
    public enum MessageSource
    {
        Internal,

        External
    }
}
