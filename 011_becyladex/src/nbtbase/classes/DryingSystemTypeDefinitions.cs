/*
 * XmlSerializer root for a DryingSystemTypes document; each DryingSystemType child element becomes
 * one list entry.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using be.cyladex.nbtfile.doip;
namespace be.cyladex.nbtbase.classes
{
    [XmlRoot("DryingSystemTypes")]
    public class DryingSystemTypeDefinitions
    {
        [XmlElement("DryingSystemType")]
        public List<DryingSystemType> DryingSystemTypes { get; set; }
    }
}
