/*
 * Constraint storing DeviceSupportedOperationsType values in RequiredTypes. The constructor
 * parameter is named requiredLocalMoodTypes but feeds that same array, unchanged.
 */
using System;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class SupportedOperationsAttribute : ConstraintsAttribute
    {
        public DeviceSupportedOperationsType[] RequiredTypes { get; private set; }

        public SupportedOperationsAttribute(params DeviceSupportedOperationsType[] requiredLocalMoodTypes)
        {
            RequiredTypes = requiredLocalMoodTypes;
        }
    }
}
