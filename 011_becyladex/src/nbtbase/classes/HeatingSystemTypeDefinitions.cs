/*
 * XmlSerializer root for a HeatingSystemTypes document; each HeatingSystemType child element
 * becomes one list entry.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.classes
{
    [XmlRoot("HeatingSystemTypes")]
    public class HeatingSystemTypeDefinitions
    {
        [XmlElement("HeatingSystemType")]
        public List<HeatingSystemType> HeatingSystemTypes { get; set; }
    }
}
