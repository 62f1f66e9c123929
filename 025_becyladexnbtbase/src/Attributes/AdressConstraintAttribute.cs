/*
 * Constraint that keeps address strings such as "0;0;1" exactly as written and turns them into
 * TTAdres values only when Adressess is read.
 */
using System;
using System.Linq;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.Attributes
{
    /// <example>
    ///  [AdressConstraint(new string[] {"0;0;1"})]
    /// </example>

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class AdressConstraintAttribute: ConstraintsAttribute
    {
        public string[] AdressessAsString { get; private set; }

        /// <summary>
        /// Each read runs ToAdres over every stored string and builds a new array, so parsing
        /// happens here, not when the attribute is constructed.
        /// </summary>
        public TTAdres[] Adressess { get { return AdressessAsString.Select(x => x.ToAdres()).ToArray(); } }

        // This is a positional argument
        public AdressConstraintAttribute(params string[] adresess)
        {
            AdressessAsString = adresess;
        }
    }
}
