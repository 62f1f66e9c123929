using System;

namespace be.cyladex.nbtbase.Attributes
{
    /// <summary>
    /// *** Only components SHOULD BE part of a group
    /// ***
    /// *** An implementation of ConstraintsAttribute to define a required constraints for a component
    /// *** to be accepted as a component that should be addded to a group
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class PartOfGroupConstraintAttribute : ConstraintsAttribute
    {
    }
}
