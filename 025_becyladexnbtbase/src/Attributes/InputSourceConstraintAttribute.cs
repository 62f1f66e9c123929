using System;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    /// <summary>
    /// Please note that in most cases (TDS) RFID and other BI sources can nog be combined.
    /// </summary>

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class InputSourceConstraintAttribute : ConstraintsAttribute
    {
        /// <summary>
        /// Allowed input sources; the array is stored as given, without checks for combinations
        /// that cannot go together.
        /// </summary>
        public InputSource[] SourceConstraints { get; private set; }

        // This is a positional argument
        public InputSourceConstraintAttribute(params InputSource[] sourceConstraints)
        {
            SourceConstraints = sourceConstraints;
        }
    }
}
