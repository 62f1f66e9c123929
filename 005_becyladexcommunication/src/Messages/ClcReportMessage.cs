/*
 * Four-byte report with properties ordered 0 to 3; the second byte packs several flags, which the
 * helper methods read by masking.
 */
using be.cyladex.communication.MessageConverters.Attributes;

namespace be.cyladex.communication.Messages
{
    public class ClcReportMessage
    {
        [PropertyOrder(0)]
        public byte State { get; private set; }

        [PropertyOrder(1)]
        public byte SafetyAndClcMotionState { get; private set; }

        [PropertyOrder(2)]
        public byte TargetInLux { get; private set; }

        [PropertyOrder(3)]
        public byte Error { get; private set; }

        public byte GetCLCMotionState()
        {
            // Keeps the low nibble, so 0x5A gives motion state 0x0A.
            return (byte) (0x0F & SafetyAndClcMotionState);
        }
        public bool GetIsSafetyModeEnabled()
        {
            // Tests bit 7; for 0xC3 both this and the bit-6 check below return true.
            return (byte)(0x80 & SafetyAndClcMotionState) != 0;
        }

        public bool GetIsSafetyModeActive()
        {
            return (byte)(0x40 & SafetyAndClcMotionState) !=0;
        }
    }
}
