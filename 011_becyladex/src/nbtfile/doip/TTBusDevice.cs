namespace be.cyladex.nbtfile.doip
{
    /// <summary>
    /// Codes of the bus devices (interfaces) the nbt reader tests for: a kind is compared with
    /// Interface.GetKind(), a TDS number with Interface.GetTDS(). They are the codes the writer and
    /// the interface classes use for the same devices.
    /// </summary>
    public static class TTBusDevice
    {
        /// <summary>
        /// The AV interface whose UUID is written as the "sp" line (InitDoipConfigWriter, kind 240).
        /// </summary>
        public const int KIND_ALBENOR_MEDIA_CONNECTION_INTERFACE = 240;

        /// <summary>
        /// The TDS number of a Modbus interface (ModBusInterface.GetTDS).
        /// </summary>
        public const int KIND_MODBUS_INTERFACE = 15301;

        /// <summary>
        /// The two output kinds for which InitDoipConfigWriter writes a "c;k" option line (259, 250);
        /// the reader takes that line back into the interface's Option.
        /// </summary>
        public const int KIND_AURUS_RGB_KEY = 259;
        public const int KIND_AURUS_KEY_LIGHTING = 250;
    }
}
