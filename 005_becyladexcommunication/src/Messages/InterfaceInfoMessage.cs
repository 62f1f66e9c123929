/*
 * Interface information record that also keeps its original bytes through RawMessage; twelve
 * ordered properties describe the unit, bus, a TDS number split into two bytes, version data and
 * registry state.
 */
using be.cyladex.communication.MessageConverters.Attributes;

namespace be.cyladex.communication.Messages
{
    public class InterfaceInfoMessage : RawMessage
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

        /// <summary>
        /// Versions carries a fixed byte length of 15, while RegistryState has no length attribute.
        /// </summary>
        [PropertyOrder(6)]
        [PropertyByteLength(15)]
        public byte[] Versions { get; set; }

        [PropertyOrder(7)]
        public byte HardwareVersion { get; set; }

        [PropertyOrder(8)]
        public byte TableVersion { get; set; }

        [PropertyOrder(9)]
        public byte UpgradingHighByte { get; set; }

        [PropertyOrder(10)]
        public byte UpgradingLowByte { get; set; }

        [PropertyOrder(11)]
        public byte[] RegistryState { get; set; }

        public int GetTdsNumber()
        {
            // Rebuilds the 16-bit number from its halves: high 0x01 and low 0x2C give 300.
            return TdsNumberHigh << 8 | TdsNumberLow;
        }
    }
}
