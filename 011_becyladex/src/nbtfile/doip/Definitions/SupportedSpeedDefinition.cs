/*
 * Maps an XML element's id and text attributes to a supported-speed entry.
 */
using System.Xml.Serialization;

namespace be.cyladex.nbtfile.doip.Definitions
{
    public class SupportedSpeedDefinition
    {
        [XmlAttribute("id")]
        public int Id { get; set; }

        [XmlAttribute("text")]
        public string Text { get; set; }
    }
}
