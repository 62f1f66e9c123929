/*
 * Attribute holding one AdditionalProperties value for a field. The shared Empty instance carries
 * AdditionalProperties.None, for callers that need a value when a field has none.
 */
using System;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class AdditionalPropertieForActionAttribute : Attribute
    {
        public AdditionalProperties AdditionalProperties { get; set; }

        public static AdditionalPropertieForActionAttribute Empty = new AdditionalPropertieForActionAttribute
        {
            AdditionalProperties = AdditionalProperties.None
        };
    }
}
