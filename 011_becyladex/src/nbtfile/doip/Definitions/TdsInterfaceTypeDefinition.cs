/*
 * Describes one interface type for XmlSerializer: most values come from attributes, and an
 * optional HVACConfiguration child element carries HVAC settings when present.
 */
using System;
using System.Xml.Serialization;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.nbtfile.doip.Definitions
{
    public class TdsInterfaceTypeDefinition : IResourceItem


    {

        [XmlAttribute("id")]
        public int Id { get; set; }

        [XmlAttribute("order")]
        public int Order { get; set; }

        [XmlAttribute("isActive")]
        public bool IsActive { get; set; }

        /// <summary>
        /// Alias, TranslationId and ResourceLocation have no XML attribute mapping, so
        /// XmlSerializer reads them as child elements named after the members, unlike the
        /// attribute-mapped values on the category class.
        /// </summary>
        public String Alias;

        public String TranslationId { get; set; }

        public String ResourceLocation { get; set; }

        [XmlAttribute("tdsNumber")]
        public String TdsNumber { get; set; }

        [XmlAttribute("otherNumber")]
        public String OtherNumber { get; set; }

        [XmlAttribute("categoryId")]
        public int CategoryId { get; set; }

        [XmlAttribute("defaultIpPort")]
        public int DefaultIpPort { get; set; }

        [XmlElement("HVACConfiguration")]
        public HvacConfigurationDefinition HVACConfiguration {get; set;}

        public TdsInterfaceCategorieDefinition TdsInterfaceCategorieDefinition {get; set;}

    }
}
