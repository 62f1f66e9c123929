/*
 * Colour report of four ordered bytes: red, green, blue, then an error byte.
 */
using be.cyladex.communication.MessageConverters.Attributes;

namespace be.cyladex.communication.Messages
{
    public class RgbReportMessage
    {
        [PropertyOrder(0)]
        public byte Red { get; set; }

        [PropertyOrder(1)]
        public byte Green { get; set; }

        [PropertyOrder(2)]
        public byte Blue { get; set; }

        [PropertyOrder(3)]
        public byte Error { get; set; }
    }
}
