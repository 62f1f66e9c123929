using System;

namespace be.cyladex.nbtbase.Attributes
{
    /// <summary>
    /// Vaule set after Cloning
    /// </summary>

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class DefaultAttribute: Attribute
    {
        /// <summary>
        /// Default is the lowest priority so any other components will have more importance.
        /// </summary>
        public int Priority { get; set; }

        public DefaultAttribute()
        {
            // 5 is the default priority; other components take precedence over it.
            Priority = 5;
        }

        public DefaultAttribute(int priority)
        {
            Priority = priority;
        }

    }
}
