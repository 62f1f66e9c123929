using System;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    /// <example>
    ///  [FunctionConstraint(new Functions[] {Functions.LD,Functions.LP,Functions.LC,Functions.LED,Functions.YD,Functions.V24,Functions.M})] // only these functions are accepted
    /// </example>

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class FunctionConstraintAttribute: ConstraintsAttribute
    {
        /// <summary>
        /// Only the listed functions are accepted for the field; the array is kept as passed.
        /// </summary>
        public Functions[] Functions { get; private set; }

        // This is a positional argument
        public FunctionConstraintAttribute(params Functions[] functions)
        {
            Functions = functions;
        }


    }
}
