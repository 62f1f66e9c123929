/*
 * Device type for an inverter with battery and a fixed power phase. It offers no code collections,
 * its SETUP line holds only brand, type and protocol ending in a separator, and construction sets
 * mCyladex.
 */
using System.Collections.Generic;
using System.IO;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.irtable.irtable.serialtype
{
    public class SerialTypeInverterBattery : SerialType
    {
        public PowerPhase PowerPhase { get; }

        public SerialTypeInverterBattery(string name, CarrierType type, PowerPhase powerPhase) : base(name, type)
        {
            PowerPhase = powerPhase;
            mCyladex = true;
        }

        public override SerialFunctionType SerialFunctionType => SerialFunctionType.INVERTER_BATTERY;

        /// <summary>
        /// The copy takes only name, carrier type and power phase from this instance;
        /// AddPropertiesToClone is not called.
        /// </summary>
        public override object Clone()
        {
            return new SerialTypeInverterBattery(mName, CarrierType, PowerPhase);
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

        /// <summary>
        /// The description line is a fixed English text, not a resource lookup as in
        /// SerialTypeSource.
        /// </summary>
        protected override IEnumerable<string> GetTypeSpecificDescriptionLines()
        {
            return new List<string>
            {
                "Inverter with battery",
            };
        }
    }
}
