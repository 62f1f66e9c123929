/*
 * Tunable-white report that keeps its original bytes through RawMessage and exposes Kelvin range,
 * current Kelvin, brightness, auto mode and error as ordered properties; one constructor is empty,
 * the other sets the first four values.
 */
using be.cyladex.communication.MessageConverters.Attributes;

namespace be.cyladex.communication.Messages
{
    public class TunableWhiteReportMessage : RawMessage
    {
      
        [PropertyOrder(0)]
        public short MinimumKelvin { get; set; }

        [PropertyOrder(1)]
        public short MaximumKelvin { get; set; }

        [PropertyOrder(2)]
        public short CurrentKelvin { get; set; }

        /// <summary>
        /// Brightness is an int but carries a byte length of 1.
        /// </summary>
        [PropertyOrder(3)][PropertyByteLength(1)]
        public int CurrentBrightness { get; set; }

        [PropertyOrder(4)]
        public byte AutoMode { get; set; }

        [PropertyOrder(5)]
        public byte Error { get; set; }


        public TunableWhiteReportMessage()
        {
            
        }
        public TunableWhiteReportMessage(short minimumKelvin, short maximumKelvin, short currentkelvin, int currentBrightness)
        {
            MinimumKelvin = minimumKelvin;
            MaximumKelvin = maximumKelvin;
            CurrentKelvin = currentkelvin;
            CurrentBrightness = currentBrightness;
        }
        public bool IsBrightnessOverruled()
        {
            // Tests the high nibble of AutoMode; 0x10 reports brightness overruled while colour
            // temperature is not, since 0x10 & 0x0F is 0.
            return (AutoMode & 0xF0) > 0;
        }

        public bool IsColorTemperatureOverruled()
        {
            return (AutoMode & 0x0F) > 0;
        }
    }
}
