using System;
using System.Linq;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    /// <summary>
    /// Create EMUM to Short value mapping in view / handmatige invoer
    /// Can be called in code by calling EnumEx.ToBusAddress on the selected enum from the view
    /// This attributes is used primarly to get all buttons for a local mood....
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class ComponetAdressMappingAttribute : Attribute
    {
        /// <summary>
        /// Function and Load pair for a field in manual input, read back through
        /// EnumEx.ToBusAddress.
        /// </summary>
        public ComponetAdressMappingAttribute(byte function, short load)
        {
            Function = function;
            Load = load;
        }

        public byte Function { get; set; }
        public short Load { get; set; }
    }
}
