namespace be.cyladex.connection.Interfaces
{
    /// <summary>
    /// Life cycle of one central unit connection: started or stopping/stopped by the caller,
    /// connected or disconnected on the wire, and re-established after a drop.
    /// </summary>
    public enum CentralConnectionStatus
    {
        Undefined,
        Started,
        Connected,
        Disconnected,
        ConnectionRestablished,
        Stopping,
        Stopped
    }
}
