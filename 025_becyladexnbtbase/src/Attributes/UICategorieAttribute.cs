/*
 * Gives a field an integer Order for the UI. The value is stored as passed, with no range check.
 */
using System;

namespace be.cyladex.nbtbase.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class UICategorieAttribute : Attribute
    {
        public int Order { get; private set; }

        public UICategorieAttribute(int order)
        {
            Order = order;
        }
    }
}
