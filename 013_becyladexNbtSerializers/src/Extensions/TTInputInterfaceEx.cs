/*
 * Returns a new CoolMaster HVAC sensor id converter on every call; the interface argument is not
 * read.
 */
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.NbtSerializers.Extensions
{
    public static class TTInputInterfaceEx
    {
        public static IExternalHvacSensorIdConverter GetHvacSensorIdConverter(this InputInterface inputInterace)
        {
            return new be.cyladex.nbtfile.doip.ExternalHvacSensorConverters.CoolMasterConverter();
        }
    }
}
