/*
 * Represents a charging point as a serial device that carries a connector count instead of codes,
 * so its code list is empty and its SETUP line is short.
 */
using System.Collections.Generic;
using System.IO;

namespace be.cyladex.irtable.irtable.serialtype
{
    /// <summary>
    /// Charging-point device: always flagged mCyladex and holds only a connector count, with no
    /// codes.
    /// </summary>
    public class SerialTypeCP : SerialType
    {
        private int nrOfConnectors;
        public int NrOfConnectors { get { return nrOfConnectors; } }

        /// <summary>
        /// The flag and connector count are set here, which lets Clone rebuild an equal object from
        /// name, carrier type and count alone.
        /// </summary>
        public SerialTypeCP(string name, CarrierType type, int nrOfConnectors) : base(name, type)
        {
            mCyladex = true;
            this.nrOfConnectors = nrOfConnectors;
        }

        public override SerialFunctionType SerialFunctionType { get => SerialFunctionType.CP; }

        /** Return a clone of this object, where the lists are new instances. */
        public override object Clone()
        {
            return new SerialTypeCP(mName, CarrierType, nrOfConnectors);
        }

        public override List<CodeCollection> GetCodeCollectionList()
        {
            return new List<CodeCollection>();
        }

        public override void WriteSetup(StreamWriter w, string brandName, string typeName)
        {
            // The line ends right after the protocol field, with no communication or count fields.
            w.WriteLine("SETUP;" + brandName + ";" + typeName + ";" + mProtocolAsString + ";");
        }

        protected override IEnumerable<string> GetTypeSpecificDescriptionLines()
        {
            return new List<string>() { "Charging Point" };
        }

        public override List<string> GetDescriptionLines(string serialFunctionType, bool includeLibraryType, bool includeCodeCount, bool includeComments)
        {
            var lines = base.GetDescriptionLines(serialFunctionType, includeLibraryType, includeCodeCount, includeComments);
            // The connector count is appended after whatever lines the base produced.
            lines.Add("Number of connectors: " + nrOfConnectors);
            return lines;
        }
    }
}
