using System;

namespace be.cyladex.nbtbase.Attributes
{
    /// <summary>
    /// On clone, if no default value is specifeid, the first item in PossibleValues is declared as DefaultValue
    ///
    /// If this attribute is not defined, then DefaultValue will be empty, null, byte value=0 etc.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class DefaultFromPossibleValuesAttribute: Attribute
    {

    }
}
