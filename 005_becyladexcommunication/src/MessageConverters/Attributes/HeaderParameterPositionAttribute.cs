/*
 * Marks a property as a header field; Position is its index in the ';'-split header, where index 0
 * holds the tag.
 */
using System;

namespace be.cyladex.communication.MessageConverters.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class HeaderParameterPositionAttribute : Attribute
    {
        public HeaderParameterPositionAttribute() { }
        public HeaderParameterPositionAttribute(int position) { Position = position; }

        public int Position { get; set; }
    }
}
