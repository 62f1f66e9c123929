/*
 * Set command carrying a single ordered action byte.
 */
using System;
using be.cyladex.communication.MessageConverters.Attributes;

namespace be.cyladex.communication.Messages
{
    public class DayLightCurveSetMessage
    {
        [PropertyOrder(0)]
        public byte Action { get; set; }
       
    }
}
