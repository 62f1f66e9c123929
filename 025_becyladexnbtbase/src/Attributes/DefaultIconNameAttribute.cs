/*
 * Attaches an icon name string to a field, stored exactly as passed, including null or empty.
 */
using System;

namespace be.cyladex.nbtbase.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class DefaultIconNameAttribute: Attribute
    {
        public string Name { get; private set; }

        public DefaultIconNameAttribute(string name)
        {
            Name = name;
        }
    }
}
