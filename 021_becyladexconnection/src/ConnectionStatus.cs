/*
 * Defines the connection states behind the status strip and ties each one to its display text
 * through ResourceLocationAttribute. Values start at 0 and rise by one in declaration order, so a
 * state's stored number depends on where it is listed. Inserting a member in the middle renumbers
 * every member after it.
 */
namespace be.cyladex.connection
{
    using nbtbase.Attributes;

    /// <summary>
    /// Link state of one central unit connection, as shown in the status strip. The order runs from
    /// not connected up to running, so callers may compare values.
    /// </summary>
    public enum ConnectionStatus
    {
        /// <summary>
        /// All twelve attributes pass the same first two strings. Only the third string changes
        /// from member to member, and it follows the member's own name.
        /// </summary>
        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ConnectionState", "be_cyladex_prosoft_ConnectionStatus_NotConnected")]
        NOT_CONNECTED = 0,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ConnectionState", "be_cyladex_prosoft_ConnectionStatus_NotYetConnected")]
        NOT_YET_CONNECTED,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ConnectionState", "be_cyladex_prosoft_ConnectionStatus_FailedToConnect")]
        FAILED_TO_CONNECT,

        /// <summary>
        /// STOPPING (3) and TransmitFailedRequiresReconnect (4) lie below SEARCHING (5), so a check
        /// such as status &gt;= SEARCHING leaves both of them out.
        /// </summary>
        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ConnectionState", "be_cyladex_prosoft_ConnectionStatus_Stopping")]
        STOPPING,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ConnectionState", "be_cyladex_prosoft_ConnectionStatus_TransmitFailedRequiresReconnect")]
        TransmitFailedRequiresReconnect,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ConnectionState", "be_cyladex_prosoft_ConnectionStatus_Searching")]
        SEARCHING,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ConnectionState", "be_cyladex_prosoft_ConnectionStatus_SearchingIp")]
        SEARCHING_IP,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ConnectionState", "be_cyladex_prosoft_ConnectionStatus_Connecting")]
        CONNECTING,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ConnectionState", "be_cyladex_prosoft_ConnectionStatus_Connected")]
        CONNECTED,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ConnectionState", "be_cyladex_prosoft_ConnectionStatus_RemoteConnected")]
        REMOTE_CONNECTED,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ConnectionState", "be_cyladex_prosoft_ConnectionStatus_Running")]
        RUNNING,

        /// <summary>
        /// This member has value 11, one above RUNNING (10), so a check such as status &gt;=
        /// CONNECTED also holds in this state.
        /// </summary>
        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ConnectionState", "be_cyladex_prosoft_ConnectionStatus_RequiresForceToThirdPartyCentralUnit")]
        RequiresForcantoThirdPartyCentralUnitState
    }
}
