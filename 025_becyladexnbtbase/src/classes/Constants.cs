namespace be.cyladex.nbtbase.classes
{
    /// <summary>
    /// Step results written into a ComErrorReport, and the fallbacks for the account settings that
    /// CredentialManager reads from the application config.
    /// </summary>
    public static class Constants
    {
        public const int IGNORED = -1;

        public const int SUCCES = 1;

        // No account is built in: the user names and passwords come from the application config
        // (CentralUserName, CentralPassword, SshRelayServerUserName, SshRelayServerPassword,
        // RemoteCentralUserPassword); without them these empty values are used.
        public const string DefaultCentralUserName = "";

        public const string DefaultCentralPassword = "";

        public const string DefaultSshRelayServerUserName = "";

        public const string DefaultSshRelayServerPassword = "";

        public const string DefaultRemoteCentralPassword = "";
    }
}
