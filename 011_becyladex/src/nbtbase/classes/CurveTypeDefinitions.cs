/*
 * XmlSerializer root for a CurveTypes document; each CurveType child element becomes one list
 * entry.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.classes
{
    [XmlRoot("CurveTypes")]
    public class CurveTypeDefinitions
    {
        [XmlElement("CurveType")]
        public List<CurveType> CurveTypes { get; set; }
    }
}
