/*
 * Tags any target with one DefaultIcon value. AttributeTargets.All allows it on classes, enums and
 * members, not only on fields.
 */
using System;
using System.Linq;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public class DefaultIconAttribute : Attribute
    {
        public DefaultIcon DefaultIcon { get; private set; }

        public DefaultIconAttribute(DefaultIcon defaultIcon)
        {
            DefaultIcon = defaultIcon;
        }
    }
}
