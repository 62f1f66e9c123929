/*
 * Marks a field, at most once, with a list of Functions values passed inline through params and
 * kept in a read-only property.
 */
using System;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtfile.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple=false, Inherited = true)]
    public class PossibleComponentsAttribute : Attribute
    {
        public Functions[] Functions { get; private set; }

        public PossibleComponentsAttribute(params Functions[] functions)
        {
            Functions = functions;
        }
    }
}
