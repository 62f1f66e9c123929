namespace be.cyladex.connection.Interfaces
{
    /// <summary>
    /// State of the central unit's link to the cloud, as shown by the cloud status icon.
    /// </summary>
    public enum CentralUnitCloudConnectionStatus
    {
        UNDIFINED,
        Undefined = UNDIFINED,
        NotInitialized,
        Searching,
        Connecting,
        SyncingData,
        Connected,
        Error
    }
}
