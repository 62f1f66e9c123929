namespace Cyladex.Doip.Connection.Core.Login
{
    /// <summary>
    /// The kinds of credentials: a PIN code, or a cloud device.
    /// </summary>
    public enum LoginType
    {
        Pincode,
        CloudDevice
    }
}
