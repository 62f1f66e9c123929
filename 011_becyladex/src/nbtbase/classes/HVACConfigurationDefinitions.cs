/*
 * XmlSerializer root whose element is named Configuration; each HVACConfiguration child element
 * deserializes into one HvacConfigurationDefinition in the list.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Definitions;

namespace be.cyladex.nbtbase.classes
{
    [XmlRoot("Configuration")]
    public class HVACConfigurationDefinitions
    {
        [XmlElement("HVACConfiguration")]
        public List<HvacConfigurationDefinition> HVACConfigurations { get; set; }
    }
}
