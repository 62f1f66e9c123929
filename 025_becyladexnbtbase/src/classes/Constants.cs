namespace be.cyladex.nbtbase.classes
{
    /// <summary>
    /// Step results written into a ComErrorReport, and the fallbacks for the account settings that
    /// CredentialManager reads from the application config, the AMQP broker fallbacks and the
    /// build's debug and preview switches.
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

        // The AMQP broker of remote connections when the application config names none
        // (AmqpServerAdress, AmqpServerPort, AmqpVirtualHost): a broker on this machine.
        public const string DefaultAmqpServerAdress = "localhost";

        public const string DefaultAmqpServerPort = "5672";

        public const string DefaultAmqpVirtualHost = "/";

        // Input kinds (Interface.GetKind) for which DualFncSelector names its two selectors after
        // the start/end of an alarm or the door. No file gives their numbers, so they take ones
        // above every Interfaces member.
        public const int INTERFACE_KIND_DOOR = 1000;
        public const int INTERFACE_KIND_DOOR_DETECTOR = 1001;
        public const int INTERFACE_KIND_MOTION_DETECTOR = 1002;
        public const int INTERFACE_KIND_GLASS_BREAKING_DETECTOR = 1003;

#if DEBUG
        /// <summary>Debug builds show the bus developer tool beside the logs.</summary>
        public const bool DebugWindowActive = true;

        /// <summary>Debug builds offer the interface kinds that are still in preview.</summary>
        public const bool IsPreview = true;
#else
        public const bool DebugWindowActive = false;

        public const bool IsPreview = false;
#endif
    }
}
