/*
 * Tunable-white set command: an action byte, a short colour temperature and a brightness byte,
 * ordered 0 to 2.
 */
using System;
using be.cyladex.communication.MessageConverters.Attributes;

namespace be.cyladex.communication.Messages
{
    public class TunableWhiteSetMessage
    {
        [PropertyOrder(0)]
        public byte Action { get; set; }

        [PropertyOrder(1)]
        public short ColorTemperature { get; set; }
        [PropertyOrder(2)]
        public byte Brightness { get; set; }

        public TunableWhiteSetMessage()
        {
            
        }

        /// <summary>
        /// Sets all three values at once; the empty constructor leaves them at zero.
        /// </summary>
        public TunableWhiteSetMessage(byte action, short colorTemperature, byte brightness)
        {
            Action = action;
            ColorTemperature = colorTemperature;
            Brightness = brightness;
        }
    }
}
