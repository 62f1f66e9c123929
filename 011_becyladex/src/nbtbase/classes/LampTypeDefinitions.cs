/*
 * XmlSerializer root for a LampTypes document; each LampType child element becomes one list entry.
 */
using be.cyladex.nbtfile.doip;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace be.cyladex.nbtbase.classes
{
    [XmlRoot("LampTypes")]
    public class LampTypeDefinitions
    {
        [XmlElement("LampType")]
        public List<LampType> LampTypes { get; set; }
    }
}
