/*
 * Holds eight float boundaries for a sensor whose best band lies between a low end and a high end.
 * There are four low-end limits, one very-good value and three high-end limits, and nothing checks
 * their order.
 */
namespace be.cyladex.nbtfile.doip
{
    public class SensorUpperLowerBoundThreshold
    {
        public float VeryBadLowEndThreshold { get; set; }
        public float BadLowEndThreshold { get; set; }
        public float ModerateLowEndThreshold { get; set; }
        public float GoodLowEndThreshold { get; set; }
        public float VeryGoodThreshold { get; set; }
        public float GoodHighEndThreshold { get; set; }
        public float ModerateHighEndThreshold { get; set; }
        public float BadHighEndThreshold { get; set; }
    }
}
