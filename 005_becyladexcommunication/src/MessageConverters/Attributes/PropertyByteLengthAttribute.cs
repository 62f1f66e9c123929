/*
 * Gives a property's fixed byte length for RawByteMessageConverter; without it, the length comes
 * from the property type.
 */
using System;

namespace be.cyladex.communication.MessageConverters.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyByteLengthAttribute : Attribute
    {
        public int Length { get; set; }
        public PropertyByteLengthAttribute() { }
        public PropertyByteLengthAttribute(int length)
        {
            Length = length;
        }
    }
}
