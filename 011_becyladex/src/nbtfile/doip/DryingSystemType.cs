/*
 * Holds one drying system type as XmlSerializer reads or writes it: the scalar settings map to XML
 * attributes, while the PWM configuration and the selectable flag map to child elements. It
 * implements IResourceItem and has no logic of its own; every member is a public get/set
 * auto-property.
 */
using System.Xml.Serialization;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.nbtfile.doip
{
    public sealed class DryingSystemType : IResourceItem
    {
        [XmlAttribute("id")]
        public int Id { get; set; }

        [XmlAttribute("value")]
        public int Value { get; set; }

        [XmlAttribute("alias")]
        public string Alias { get; set; }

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

        /// <summary>
        /// XmlSerializer matches the element name exactly as it is spelled here, so XML that spells
        /// it any other way leaves this property null after deserialization.
        /// </summary>
        [XmlElement("PwmConifguration")]
        public PwmSystemConfiguration PwmSystemConfiguration { get; set; }

        /// <summary>
        /// Whether the desktop should be able to select the drying system type.
        /// </summary>
        [XmlElement("isSelectable")]
        public bool IsSelectable { get; set; }
    }
}
