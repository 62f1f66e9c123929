/*
 * Orders a property among the body lines of a direct message or the fields of a raw message.
 */
using System;

namespace be.cyladex.communication.MessageConverters.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyOrderAttribute : Attribute
    {
        public int Order { get; set; }
        public PropertyOrderAttribute() { }
        public PropertyOrderAttribute(int position) { Order = position; }
    }
}
