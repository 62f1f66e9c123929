namespace be.cyladex.communication.Interfaces
{
    /// <summary>
    /// Pairs a transmit stage with its arguments for reporting.
    /// </summary>
    public class TransmitReport
    {
        public TransmitPart TransmitPart { get; set; }
        public string[] Args { get; set; }
    }
}
