/*
 * Maps the id, order, otherNumber, prosoftTranslationId, resourceLocation and alias attributes of
 * an XML element onto an IResourceItem. The prosoftTranslationId attribute surfaces as
 * TranslationId.
 */
using be.cyladex.nbtbase.interfaces;
using System.Xml.Serialization;

namespace be.cyladex.nbtfile.doip.Definitions
{
    public class OtherInterfaceDefinition : IResourceItem
    {
        [XmlAttribute("id")]
        public int Id { get; set; }

        [XmlAttribute("order")]
        public int Order { get; set; }

        [XmlAttribute("otherNumber")]
        public string OtherNumber { get; set; }

        [XmlAttribute("prosoftTranslationId")]
        public string TranslationId { get; set; }

        [XmlAttribute("resourceLocation")]
        public string ResourceLocation { get; set; }

        [XmlAttribute("alias")]
        public string Alias { get; set; }
    }
}
