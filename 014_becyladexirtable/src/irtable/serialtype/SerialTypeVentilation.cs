/*
 * Device type for ventilation with no settings of its own. It has no code names, writes a SETUP
 * line of brand, type and protocol ending in a separator, and sets mCyladex on construction.
 */
using System.Collections.Generic;
using System.IO;
using be.cyladex.irtable.irtable.serialtype;

namespace be.cyladex.irtable.irtable.serialtype
{
    public class SerialTypeVentilation : SerialType
    {
        public SerialTypeVentilation(string name, CarrierType type) : base(name, type)
        {
            mCyladex = true;
        }

        public override SerialFunctionType SerialFunctionType => 
                SerialFunctionType.VENTILATION;

        /// <summary>
        /// Clone rebuilds from name and carrier type alone, without AddPropertiesToClone, so only
        /// what the constructor sets is carried over.
        /// </summary>
        public override object Clone()
        {
            return new SerialTypeVentilation(mName, CarrierType);
        }

        public override List<CodeCollection> GetCodeCollectionList()
        {
            return new List<CodeCollection>();
        }

        public override void WriteSetup(StreamWriter w, string brandName, string typeName)
        {
            w.WriteLine("SETUP;"
                        + brandName + ";"
                        + typeName + ";"
                        + mProtocolAsString + ";");

        }

        protected override IEnumerable<string> GetTypeSpecificDescriptionLines()
        {
            return new List<string>
            {
                "Ventilation",
            };
        }
    }
}
