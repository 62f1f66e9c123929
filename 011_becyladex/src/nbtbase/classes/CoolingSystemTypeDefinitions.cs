/*
 * XmlSerializer root for a CoolingSystemTypes document; each CoolingSystemType child element
 * becomes one entry of the list.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.classes
{
    [XmlRoot("CoolingSystemTypes")]
    public class CoolingSystemTypeDefinitions
    {
        [XmlElement("CoolingSystemType")]
        public List<CoolingSystemType> CoolingSystemTypes { get; set; }
    }
}
