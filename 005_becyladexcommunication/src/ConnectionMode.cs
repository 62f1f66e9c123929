namespace be.cyladex.communication
{
    /// <summary>
    /// Undifined is the first member and so the default value of an unset field.
    /// </summary>
    public enum ConnectionMode
    {
        Undifined,
        Local,
        Relay,
        Tunnel,
        Remote,
        NbtFile,
        Cloud,
        Doip
    }

    public enum ConnectionType
    {
        Undifined,
        Usb,
        Ip
    }
}
