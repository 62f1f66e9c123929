namespace be.cyladex.nbtbase.interfaces
{
    /// <summary>
    /// SIP server settings passed in and out of a table through ISipCredentials.
    /// </summary>
    public class SipCredentials
    {
        public string HostName { get; set; }
        public string Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool UseSipVideoStream { get; set; }
    }
}
