using System;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class DisplayInterfaceConstraintAttribute: ConstraintsAttribute
    {
        /// <summary>
        /// Interfaces on which the field may be displayed; kept as passed, null included.
        /// </summary>
        public Interfaces[] AllowedOnInterfase { get; private set; }

        public DisplayInterfaceConstraintAttribute(Interfaces[] _allowedOnInterfase)
        {
            AllowedOnInterfase = _allowedOnInterfase;
        }
    }
}
