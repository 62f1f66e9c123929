/*
 * Same shape as AdressConstraintAttribute, as a separate constraint type: address strings such as
 * "0;0;31" are stored raw.
 */
using System;
using System.Linq;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.Attributes
{
    /// <example>
    ///  [AdressNotConstraint(new string[] {"0;0;1","0;0;31"})]
    /// </example>

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class AdressNotConstraintAttribute: ConstraintsAttribute
    {
        public string[] AdressessAsString { get; private set; }

        /// <summary>
        /// Each read re-parses every stored string with ToAdres into a fresh array. Nothing is
        /// parsed or checked when the attribute is built.
        /// </summary>
        public TTAdres[] Adressess { get { return AdressessAsString.Select(x => x.ToAdres()).ToArray(); } }

        // This is a positional argument
        public AdressNotConstraintAttribute(params string[] adresess)
        {
            AdressessAsString = adresess;
        }
    }
}
