/*
 * Maps the hysteresis XML attribute to a float, which XmlSerializer parses.
 */
using System.Xml.Serialization;

namespace be.cyladex.nbtbase.doip
{
    public class StandardSystemConfiguration
    {
        [XmlAttribute("hysteresis")]
        public float Hysteresis { get; set; }
    }
}
