using System.Xml;

namespace be.cyladex.nbtbase.interfaces
{
    /// <summary>
    /// Interface to write and read from a specific xml node. Each item which has a configurable password must implement this interface.
    /// </summary>
    public interface IXMLWritable {
        /// <summary>
        /// Function to write an item to xml
        /// </summary>
        /// <param name="writer">The XmlTextWriter which must be used to write the xml information</param>
        void WriteToXml(XmlTextWriter writer);
        /// <summary>
        /// Function to read an item from xml
        /// </summary>
        /// <param name="xmlNode">The XmlNode which must be used to read all the xml elements from</param>
        void ReadFromXml(XmlNode xmlNode);

    }
}
