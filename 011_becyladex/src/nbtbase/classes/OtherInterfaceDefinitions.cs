/*
 * XmlSerializer root for an OthersCatalog document; each OtherInterfaceType element becomes one
 * OtherInterfaceDefinition.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using be.cyladex.nbtfile.doip.Definitions;

namespace be.cyladex.nbtbase.classes
{
    [XmlRoot("OthersCatalog")]
    public class OtherInterfaceDefinitions
    {
        [XmlElement("OtherInterfaceType")]
        public List<OtherInterfaceDefinition> OtherInterfaces { get; set; }
    }
}
