/*
 * Maps one lamp type entry from XML: id, description, translation id, resource location and
 * default flag as attributes, plus an optional child holding its dimming settings.
 */
using System.Xml.Serialization;

using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.nbtfile.doip
{
    public class LampType : IResourceItem
    {
        [XmlAttribute("id")]
        public int Id { get; set; }
        /// <summary>
        /// Description is read from the "alias" attribute.
        /// </summary>
        [XmlAttribute("alias")]
        public string Description { get; set; }
        [XmlAttribute("prosoftTranslationId")]
        public string TranslationId { get; set; }
        [XmlAttribute("resourceLocation")]
        public string ResourceLocation { get; set; }
        [XmlAttribute("isDefault")]
        public bool IsDefault { get; set; }
        [XmlElement("LampSettings")]
        public LampTypeSettings LampTypeSettings { get; set; }
    }
}
