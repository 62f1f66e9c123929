/*
 * Constraint holding the SensorControlType values in RequiredTypes. A params call with no
 * arguments stores an empty array, so RequiredTypes is never null through that path.
 */
using System;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class SensorControlTypeConstraintAttribute : ConstraintsAttribute
    {
        public SensorControlType[] RequiredTypes { get; private set; }

        public SensorControlTypeConstraintAttribute(params SensorControlType[] requiredSensorControlTypes)
        {
            RequiredTypes = requiredSensorControlTypes;
        }
    }
}
