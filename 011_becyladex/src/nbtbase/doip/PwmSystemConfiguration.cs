/*
 * Maps the cycleTime XML attribute to a string property, left unparsed.
 */
using System.Xml.Serialization;

namespace be.cyladex.nbtbase.doip
{
    public class PwmSystemConfiguration
    {
        [XmlAttribute("cycleTime")]
        public string CycleTimeInMinuits { get; set; }

    }
}
