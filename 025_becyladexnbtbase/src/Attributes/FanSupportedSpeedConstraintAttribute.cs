/*
 * Constraint listing FanSupportedSpeeds values in RequiredTypes. A params call with no arguments
 * stores an empty array, not null.
 */
using System;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class FanSupportedSpeedConstraintAttribute : ConstraintsAttribute
    {
        public FanSupportedSpeeds[] RequiredTypes { get; private set; }

        public FanSupportedSpeedConstraintAttribute(params FanSupportedSpeeds[] requiredFanSupportedSpeeds)
        {
            RequiredTypes = requiredFanSupportedSpeeds;
        }
    }
}
