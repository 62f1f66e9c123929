namespace Cyladex.Doip.Connection.Infrastructure.Discovery.Ssdp
{
    /// <summary>
    /// The kind of a local address, which picks the SSDP multicast group to use.
    /// </summary>
    public enum AddressType
    {
        Unknown,
        IPv4,
        IPv6LinkLocal,
        IPv6SiteLocal
    }
}
