namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// Interface type numbers that the input definition form switches on next to plain numbers. No
    /// file gives them, so each takes a number that no Interfaces member and no case label uses.
    /// </summary>
    public static class InterfaceIds
    {
        public const int KnxInterfaceID = 1001;
        public const int BacNetIP = 1002;
        public const int HdBaseT = (int)Interfaces.TDS15200; // the branch that shows kind 256's PossibleTdsInterfaceTypes and HVACConfiguration
        public const int touch_panel_interface = 1004;
        public const int OpenTherm = 1005;
        public const int modbus = 1006;
        public const int ModbusAurusIpIn = 1007;
        public const int ModbusAurusIpOut = 1008;
        public const int Modbus_slot_in = 1009;
        public const int Modbus_slot_out = 1010;
        public const int xdimmer = 1011;
        public const int rfsc_motiondetector_indoor = 1012;
        public const int switch_panel_with_edit_display = 1013;
    }
}
