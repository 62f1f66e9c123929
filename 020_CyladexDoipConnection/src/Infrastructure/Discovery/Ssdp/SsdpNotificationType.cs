namespace Cyladex.Doip.Connection.Infrastructure.Discovery.Ssdp
{
    /// <summary>
    /// The NTS value of an SSDP NOTIFY message: ssdp:alive, ssdp:byebye or ssdp:update.
    /// </summary>
    public enum SsdpNotificationType
    {
        Alive,
        ByeBye,
        Update
    }
}
