/*
 * Attaches one byte value to a field. The byte type limits it to 0 through 255.
 */
using System;

namespace be.cyladex.nbtbase.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class UnderlayingValueAttribute : Attribute
    {
        public byte Value { get; private set; }

        public UnderlayingValueAttribute(byte value)
        {
            Value = value;
        }
    }
}
