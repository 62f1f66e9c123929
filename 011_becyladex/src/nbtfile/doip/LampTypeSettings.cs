/*
 * Holds the dimming settings of a lamp type as read from XML: whether the curve and edge types are
 * fixed, their ids, and a minimum dim level.
 */
using System.Xml.Serialization;

namespace be.cyladex.nbtfile.doip
{
    public class LampTypeSettings
    {
        [XmlAttribute("isCurveTypeFixed")]
        public bool IsCurveTypeFixed { get; set; }
        [XmlAttribute("isEdgeTypeFixed")]
        public bool IsEdgeTypeFixed { get; set; }
        /// <summary>
        /// Read from a child element, not an attribute, despite sitting beside attribute-mapped
        /// flags.
        /// </summary>
        [XmlElement("EdgeType")]
        public int EdgeTypeId { get; set; }
        [XmlElement("CurveTypeId")]
        public int CurveTypeId { get; set; }

        /// <summary>
        /// Not part of the XML; only CurveTypeId is read or written.
        /// </summary>
        [XmlIgnore]
        public CurveType CurveType { get; set; }

        [XmlElement("MinimumDimLevel")]
        public int MinimumDimLevel { get; set; }
    }
}
