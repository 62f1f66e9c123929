/*
 * XmlSerializer root for a TdsInterfaceConfiguration document; each TdsInterface child element
 * becomes one TdsInterfaceDefinition in the list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using be.cyladex.nbtfile.doip.Definitions;

namespace be.cyladex.nbtbase.classes
{
    [XmlRoot("TdsInterfaceConfiguration")]
    public class TdsInterfaceConfigurationDefinitions
    {
        [XmlElement("TdsInterface")]
        public List<TdsInterfaceDefinition> TdsInterfaces { get; set; }
    }
}
