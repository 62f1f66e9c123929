namespace be.cyladex.connection.Message
{
    /// <summary>
    /// A fixed text for the user, published on a connection's prompt stream.
    /// </summary>
    public class PromptMessage : IPromptMessage
    {
        public string Message { get; private set; }

        public PromptMessage(string message)
        {
            Message = message;
        }
    }
}
