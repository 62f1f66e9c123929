/*
 * Pairs an AdditionalProperties key with a default value of any type. AllowMultiple lets one field
 * carry several pairs, and readers must cast Value themselves.
 */
using System;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
    public class DefaultAdditionalPropertieValueAttribute: Attribute
    {
        public AdditionalProperties Popertie { get; private set; }
        public object Value { get; private set; }
        public DefaultAdditionalPropertieValueAttribute(AdditionalProperties propertie, object value)
        {
            Popertie = propertie;
            Value = value;
        }
    }
}
