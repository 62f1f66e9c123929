/*
 * Turns the discovered converters into a lookup keyed by the DriverName of each converter's
 * HVACDriverAttribute. The lookup is built once at construction, so a driver name maps straight to
 * its converter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using be.cyladex.nbtfile.doip.ExternalHvacSensorConverters.Attributes;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtbase
{
    public class ExternalHvacSensorIdConverterService : IExternalHvacSensorIdConverterService
    {
        private Dictionary<string, IExternalHvacSensorIdConverter> _externalHvacSensorIdConverterDictionary;
        public ExternalHvacSensorIdConverterService(IExternalHvacSensorIdConverterRepository externalHvacSensorIdConverterRepository)
        {
            // Every converter must carry the attribute, or First throws. Two converters with the
            // same DriverName make ToDictionary throw ArgumentException. The second Select passes
            // the pairs through unchanged.
            _externalHvacSensorIdConverterDictionary =
                externalHvacSensorIdConverterRepository.ExternalHvacSensorIdConverters
                .Select(converter => new
                {
                    driverAttr = converter.GetType().GetCustomAttributes(typeof(HVACDriverAttribute), true).OfType<HVACDriverAttribute>().First(),
                     converter = converter
                })
                .Select(a => new
                {
                    driverAttr = a.driverAttr,
                    converter = a.converter
                })
                .ToDictionary(x => x.driverAttr.DriverName, x => x.converter);
        }

        public IExternalHvacSensorIdConverter GetExternalHvacSensorIdConverter(string driverName)
        {
            // Names are matched with the dictionary's default case-sensitive string comparison,
            // and an unknown name returns null.
            if (!_externalHvacSensorIdConverterDictionary.ContainsKey(driverName))
                return null;

            return _externalHvacSensorIdConverterDictionary[driverName];
        }
    }
}
