namespace be.cyladex.communication.Interfaces
{
    /// <summary>
    /// One bus interface reported by the central unit: where it sits on the bus and its interface
    /// number.
    /// </summary>
    public class InterfaceInfo
    {
        public nbtbase.doip.BusAdres BusAdres { get; set; }

        public short TdsNumber { get; set; }
    }
}
