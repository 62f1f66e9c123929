/*
 * Describes one interface category as read by XmlSerializer, with every value taken from an
 * attribute of the element, and is typed as IResourceItem so it can be passed wherever that
 * interface is expected.
 */
using System;
using System.Xml.Serialization;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.nbtfile.doip.Definitions
{
    public class TdsInterfaceCategorieDefinition : IResourceItem
    {
        [XmlAttribute("id")]
        public int Id { get; set; }

        [XmlAttribute("order")]
        public int Order { get; set; }

        [XmlAttribute("group")]
        public String Group { get; set; }

        [XmlAttribute("alias")]
        public String Alias { get; set; }

        [XmlAttribute("prosoftTranslationId")]
        public String TranslationId { get; set; }

        [XmlAttribute("resourceLocation")]
        public String ResourceLocation { get; set; }
    }
}
