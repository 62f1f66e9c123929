/*
 * Abstract base for attributes that expose a byte part through GetPart. Subclasses inherit
 * AllowMultiple, so one field may carry several.
 */
using System;

namespace be.cyladex.nbtbase.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
    public abstract class PartAttribute : Attribute
    {
        public abstract byte GetPart();
    }
}
