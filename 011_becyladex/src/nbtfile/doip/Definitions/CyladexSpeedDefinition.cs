/*
 * Maps an XML element's alias and supportedSpeedId attributes onto an alias paired with the
 * integer id of a supported speed.
 */
using System.Xml.Serialization;

namespace be.cyladex.nbtfile.doip.Definitions
{
    public class CyladexSpeedDefinition
    {
        [XmlAttribute("alias")]
        public string Alias { get; set; }

        [XmlAttribute("supportedSpeedId")]
        public int SupportedSpeedId { get; set; }
    }
}
