/*
 * Constraint holding the MotorFunctionTypes values in RequiredTypes. The params array is stored
 * unchanged, and an argument-less call yields an empty array.
 */
using System;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class MotorTypeConstraintAttribute : ConstraintsAttribute
    {
        public MotorFunctionTypes[] RequiredTypes { get; private set; }

        public MotorTypeConstraintAttribute(params MotorFunctionTypes[] requiredMotorTypes)
        {
            RequiredTypes = requiredMotorTypes;
        }
    }
}
