namespace be.cyladex.communication
{
    using nbtbase.Attributes;

    /// <summary>
    /// The numeric values are spaced out in groups and do not follow the order they are declared
    /// in, so keep the explicit numbers when adding a state.
    /// </summary>
    public enum CommunicationState
    {
        /// <summary>
        /// Initializing and Disconnected have no resource text and no attached flow, unlike the
        /// other states; WaitingForRetry has a resource text and no attached flow.
        /// </summary>
        Initializing = 0,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ConnectionState", "be_cyladex_prosoft_ComInterfaces_State_SendingRequestOpenTunnel")]
        [FlowsAttachedToState("OpenTunnel")]
        SendingRequestOpenTunnel = 1,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ConnectionState", "be_cyladex_prosoft_ComInterfaces_State_HandShakeRequestOpenTunnel")]
        [FlowsAttachedToState("OpenTunnel")]
        HandShakeRequestOpenTunnel = 2,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ConnectionState", "be_cyladex_prosoft_ComInterfaces_State_WaitingForValidTunnelInfo")]
        [FlowsAttachedToState("OpenTunnel")]
        WaitingForValidTunnelInfo = 3,

        /// <summary>
        /// The central unit was found; set before Connecting.
        /// </summary>
        Found = 10,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ConnectionState", "be_cyladex_prosoft_ComInterfaces_State_Connecting")]
        [FlowsAttachedToState("OpenTunnel")]
        Connecting = 11,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ConnectionState", "be_cyladex_prosoft_ComInterfaces_State_VerifyingCentralUnit")]
        [FlowsAttachedToState("OpenTunnel")]
        VerifyingCentralUnit = 12,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ConnectionState", "be_cyladex_prosoft_ComInterfaces_State_Connected")]
        [FlowsAttachedToState("OpenTunnel")]
        Connected = 13,

        /// <summary>
        /// The member name and its resource key both use this spelling, so renaming one means
        /// renaming the other.
        /// </summary>
        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ConnectionState", "be_cyladex_prosoft_ComInterfaces_State_Recieving")]
        [FlowsAttachedToState("OpenTunnel")]
        Recieving = 21,

        /// <summary>
        /// The connection finished its work; read by the remote connection form after Recieving.
        /// </summary>
        Completed = 22,
            
        Disconnected = 99,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ConnectionState", "be_cyladex_prosoft_ComInterfaces_State_WaitingForRetry")]
        WaitingForRetry = 100
    }
}
