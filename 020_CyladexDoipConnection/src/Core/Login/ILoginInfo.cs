namespace Cyladex.Doip.Connection.Core.Login
{
    /// <summary>
    /// Credentials a gateway logs in with; Type tells which kind they are.
    /// </summary>
    public interface ILoginInfo
    {
        LoginType Type { get; }
    }
}
