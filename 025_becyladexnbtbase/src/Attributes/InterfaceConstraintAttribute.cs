/*
 * Constraint listing the constants.Interfaces values allowed for a field. The array is stored as
 * passed, so calling with no arguments gives an empty array rather than null.
 */
using System;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class InterfaceConstraintAttribute : ConstraintsAttribute
    {
        public constants.Interfaces[] AllowedOnInterfase { get; private set; }

        public InterfaceConstraintAttribute(params constants.Interfaces[] _allowedOnInterfase)
        {
            AllowedOnInterfase = _allowedOnInterfase;
        }
    }
}
