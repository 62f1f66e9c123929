/*
 * Constraint listing Sensors values in RequiredTypes. The params array is kept as given, and an
 * argument-less call gives an empty array.
 */
using System;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class SensorTypeConstraintAttribute : ConstraintsAttribute
    {
        public Sensors[] RequiredTypes { get; private set; }

        public SensorTypeConstraintAttribute(params Sensors[] requredSensorTypes)
        {
            RequiredTypes = requredSensorTypes;
        }
    }
}
