namespace be.cyladex.communication.Interfaces.Projectparts.Attributes
{
    using System;

    /// <summary>
    /// TDS part number
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class TdsNumberAttribute : Attribute
    {
        /// <summary>
        /// Ctor. Initialize a <see cref="TdsNumberAttribute"/>
        /// </summary>
        public TdsNumberAttribute()
        {
        }

        /// <summary>
        /// Ctor. Initialize a <see cref="TdsNumberAttribute"/>
        /// </summary>
        public TdsNumberAttribute(string tdsNumber) => TdsNumber = tdsNumber;

        /// <summary>
        /// Tds number.
        /// </summary>
        public string TdsNumber { get; set; }
    }
}
