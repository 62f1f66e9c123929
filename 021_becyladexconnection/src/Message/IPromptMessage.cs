namespace be.cyladex.connection.Message
{
    /// <summary>
    /// A message from a central unit connection that is shown to the user as is.
    /// </summary>
    public interface IPromptMessage
    {
        string Message { get; }
    }
}
