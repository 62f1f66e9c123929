/*
 * XmlSerializer root for a TdsCatalog document; each TdsInterface element becomes one
 * TdsInterfaceDefinition.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using be.cyladex.nbtfile.doip.Definitions;

namespace be.cyladex.nbtbase.classes
{
    [XmlRoot("TdsCatalog")]
    public class TdsInterfaceDefinitions
    {
        [XmlElement("TdsInterface")]
        public List<TdsInterfaceDefinition> TdsInterfaces { get; set; }
    }
}
