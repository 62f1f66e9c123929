/*
 * XmlSerializer root for a VentingSystemTypes document; each VentingSystemType child element
 * becomes one list entry.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.classes
{
    [XmlRoot("VentingSystemTypes")]
    public class VentingSystemTypeDefinitions
    {
        [XmlElement("VentingSystemType")]
        public List<VentingSystemType> VentingSystemTypes { get; set; }
    }
}
