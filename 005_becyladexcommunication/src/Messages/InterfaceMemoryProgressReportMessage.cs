/*
 * Progress report for program memory sent to an interface: the same unit, bus, error and split TDS
 * number bytes as the interface info record, then two int counters and a status byte.
 */
using be.cyladex.communication.MessageConverters.Attributes;

namespace be.cyladex.communication.Messages
{
    public class InterfaceMemoryProgressReportMessage
    {
        [PropertyOrder(0)]
        public byte CentralUnit { get; set; }

        [PropertyOrder(1)]
        public byte BusNumber { get; set; }

        [PropertyOrder(2)]
        public byte AutoBusAdress { get; set; }

        [PropertyOrder(3)]
        public byte Error { get; set; }

        [PropertyOrder(4)]
        public byte TdsNumberHigh { get; set; }

        [PropertyOrder(5)]
        public byte TdsNumberLow { get; set; }

        [PropertyOrder(6)]
        public int TotalProgramMemoryBytesToSend { get; set; }

        [PropertyOrder(7)]
        public int TotalProgramMemoryBytesSent { get; set; }

        [PropertyOrder(8)]
        public byte ProgramMemoryProgressStatus { get; set; }

        /// <summary>
        /// Shifts the high byte up eight bits and ORs in the low byte, so 0x12 and 0x34 give
        /// 0x1234.
        /// </summary>
        public int GetTdsNumber()
        {
            return TdsNumberHigh << 8 | TdsNumberLow;
        }
    }
}
