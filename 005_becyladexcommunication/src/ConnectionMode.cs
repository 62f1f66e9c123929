namespace be.cyladex.communication
{
    /// <summary>
    /// Undifined is the first member and so the default value of an unset field. Remote (and Cloud),
    /// the mode of a workspace opened from a cloud installation, is its reverse-tunnel connections'
    /// Tunnel: the workspace reads its mode back from its connections.
    /// </summary>
    public enum ConnectionMode
    {
        Undifined,
        Local,
        Relay,
        Tunnel,
        Remote = Tunnel,
        Cloud = Tunnel,
        NbtFile,
        Doip
    }

    public enum ConnectionType
    {
        Undifined,
        Usb,
        Ip
    }
}
