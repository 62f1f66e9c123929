/*
 * Constraint listing the constants.Interfaces values a field applies to. It has the same shape as
 * InterfaceConstraintAttribute, but as its own type it is queried separately.
 */
using System;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class DisplayInterfaceConstraintAttribute: ConstraintsAttribute
    {
        public constants.Interfaces[] AllowedOnInterfase { get; private set; }

        public DisplayInterfaceConstraintAttribute(params constants.Interfaces[] _allowedOnInterfase)
        {
            AllowedOnInterfase = _allowedOnInterfase;
        }
    }
}
