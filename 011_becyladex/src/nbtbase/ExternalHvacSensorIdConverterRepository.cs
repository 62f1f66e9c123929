/*
 * Finds converters by reflection at construction. It scans this class's own assembly and
 * instantiates every type that carries HVACDriverAttribute (inherited attributes included) and
 * implements IExternalHvacSensorIdConverter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using be.cyladex.nbtfile.doip.ExternalHvacSensorConverters.Attributes;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtbase
{
    public class ExternalHvacSensorIdConverterRepository :  IExternalHvacSensorIdConverterRepository
    {
        public List<IExternalHvacSensorIdConverter> ExternalHvacSensorIdConverters
        {
            get; private set;
        }

        public ExternalHvacSensorIdConverterRepository()
        {
            ExternalHvacSensorIdConverters =
                typeof(ExternalHvacSensorIdConverterRepository).Assembly.GetTypes()
                .Where(type => type.GetCustomAttributes(typeof(HVACDriverAttribute), true).Any())
                .Where(type => typeof(IExternalHvacSensorIdConverter).IsAssignableFrom(type))
                .Select(type => (IExternalHvacSensorIdConverter)Activator.CreateInstance(type))
                .ToList();
        }
    }
}
