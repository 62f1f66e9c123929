namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Delegates with which a control re-posts a call to its own UI thread (BeginInvoke) when it
    /// is called from another thread.
    /// </summary>
    public delegate void EmptyEventHandler();

    public delegate void CheckedEventHandler(bool value);

    public delegate void ThreadStringEventHandler(string text);

    public delegate void DoEventsEventHandler();

    public delegate void SaveEventHandler(bool saved);
}
