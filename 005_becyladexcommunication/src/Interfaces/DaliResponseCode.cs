/*
 * Outcome paired with the answer byte by SendDaliMessageWithResponseAsync.
 */
namespace be.cyladex.communication.Interfaces
{
    public enum DaliResponseCode
    {
        NoDataAvailable,
        NoAnswer,
        Ok,
        InvalidAnswer
    }
}
