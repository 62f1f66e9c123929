/*
 * Holds a bus number together with its BusType and BautRate; Clone returns a new AutoBus with all
 * three values copied.
 */
namespace be.cyladex.nbtfile.doip
{
    public class AutoBus
    {
        public byte Number { get; set; }
        public BusType BusType { get; set; }
        public BautRate BautRate { get; set; }

        public AutoBus Clone()
        {
            return new AutoBus { Number = Number, BusType = BusType, BautRate = BautRate };
        }
    }
}
