/*
 * Report with a state byte followed by a short current Kelvin value, ordered 0 and 1.
 */
using be.cyladex.communication.MessageConverters.Attributes;

namespace be.cyladex.communication.Messages
{
    public class DayLightCurveReportMessage
    {
        [PropertyOrder(0)]
        public byte State { get; private set; }


        [PropertyOrder(1)]
        public short CurrentKelvin { get; private set; }
    }
}
