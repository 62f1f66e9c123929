/*
 * Holds four float cut-offs, one for each level from good to very bad, and does not check their
 * order.
 */
namespace be.cyladex.nbtfile.doip
{
    public class SensorThreshold
    {
        public float GoodThreshold { get; set; }
        public float ModerateThreshold { get; set; }
        public float BadThreshold { get; set; }
        public float VeryBadThreshold { get; set; }
    }
}
