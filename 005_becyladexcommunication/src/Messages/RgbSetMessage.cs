/*
 * Colour set command: an action byte at position 0, followed by red, green and blue bytes at 1 to
 * 3.
 */
using System;
using be.cyladex.communication.MessageConverters.Attributes;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.communication.Messages
{
    public class RgbSetMessage
    {
        [PropertyOrder(0)]
        public byte Action { get; set; }

        [PropertyOrder(1)]
        public byte Red { get; set; }

        [PropertyOrder(2)]
        public byte Green { get; set; }
        [PropertyOrder(3)]
        public byte Blue { get; set; }
    }
}
