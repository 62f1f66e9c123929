/*
 * Command setting a tunable-white curve from five ordered bytes: an action, three curve settings
 * and a brightness.
 */
using System;
using be.cyladex.communication.MessageConverters.Attributes;

namespace be.cyladex.communication.Messages
{
    public class TunableWhiteSetCurveMessage
    {
        [PropertyOrder(0)]
        public byte Action { get; set; }

        [PropertyOrder(1)]
        public byte CtcFunction { get; set; }

        [PropertyOrder(2)]
        public byte CtcCentral { get; set; }

        [PropertyOrder(3)]
        public byte CtcLoad { get; set; }

        [PropertyOrder(4)]
        public byte Brightness { get; set; }

        /// <summary>
        /// Leaves all five bytes at zero for callers that set them one by one.
        /// </summary>
        public TunableWhiteSetCurveMessage()
        {
            
        }

        /// <summary>
        /// Assigns each argument to the property of the same position.
        /// </summary>
        public TunableWhiteSetCurveMessage(byte action, byte ctcFunction, byte ctcCentral, byte ctcLoad, byte brightness)
        {
            Action = action;
            CtcFunction = ctcFunction;
            CtcCentral = ctcCentral;
            CtcLoad = ctcLoad;
            Brightness = brightness;
        }
    }
}
