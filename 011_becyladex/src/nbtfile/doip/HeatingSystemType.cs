/*
 * Describes one selectable heating system for XML serialization. Scalar settings are stored as
 * attributes: id, value, alias, translation id, resource location, sort order, the default and
 * selectable flags, and the system type. Two child elements hold an optional PWM configuration and
 * an optional standard configuration.
 */
using System.Xml.Serialization;

using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.nbtfile.doip
{
    public class HeatingSystemType : IResourceItem
    {
        [XmlAttribute("id")]
        public int Id { get; set; }
        [XmlAttribute("value")]
        public int Value { get; set; }
        [XmlAttribute("alias")]
        public string Alias { get; set; }
        /// <summary>
        /// The property name differs from the attribute name it is read from.
        /// </summary>
        [XmlAttribute("prosoftTranslationId")]
        public string TranslationId { get; set; }
        [XmlAttribute("resourceLocation")]
        public string ResourceLocation { get; set; }
        [XmlAttribute("order")]
        public int Order { get; set; }
        [XmlAttribute("isDefault")]
        public bool IsDefault { get; set; }
        [XmlAttribute("systemType")]
        public string SystemType { get; set; }
        [XmlAttribute("isSelectable")]
        public bool IsSelectable { get; set; }
        /// <summary>
        /// These element names must match the XML files exactly as spelled here, or the
        /// configurations will not be read.
        /// </summary>
        [XmlElement("PwmConifguration")]
        public PwmSystemConfiguration PwmSystemConfiguration { get; set; }
        [XmlElement("StandardConifguration")]
        public StandardSystemConfiguration StandardSystemConfiguration { get; set; }
    }
}
