/*
 * Marks a property with the KeySignatureType it holds, which the constructor sets.
 */
using System;

namespace be.cyladex.cloud.Attribute
{
    /// <summary>
    /// Only properties may carry this attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class KeySignatureAttribute : System.Attribute
    {
        public KeySignatureType KeySignatureType { get; set; }
        
        public KeySignatureAttribute(KeySignatureType keySignatureType)
        {
            KeySignatureType = keySignatureType;
        }

    }
}
