/*
 * Device type for an inverter with a fixed power phase. It generates no code names and writes a
 * SETUP line of brand, type and protocol, ending in a separator; the constructor always sets
 * mCyladex.
 */
using System.Collections.Generic;
using System.IO;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.irtable.irtable.serialtype
{
    public class SerialTypeInverter : SerialType
    {
        public PowerPhase PowerPhase { get; }

        public SerialTypeInverter(string name, CarrierType type, PowerPhase powerPhase) : base(name, type)
        {
            PowerPhase = powerPhase;
            mCyladex = true;
        }

        public override SerialFunctionType SerialFunctionType => SerialFunctionType.INVERTER;
        
        /// <summary>
        /// Only name, carrier type and power phase are carried over. Unlike SerialTypeHVAC, it does
        /// not call AddPropertiesToClone; the constructor sets mCyladex again.
        /// </summary>
        public override object Clone()
        {
            return new SerialTypeInverter(mName, CarrierType, PowerPhase);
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
                "Inverter",
            };
        }
    }
}
