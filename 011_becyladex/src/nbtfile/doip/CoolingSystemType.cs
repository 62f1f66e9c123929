/*
 * Holds one cooling-system option that XmlSerializer reads from or writes to XML. The scalar
 * settings bind to attributes on the element. The PWM and standard configurations bind to nested
 * child elements.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.doip.interfaces;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.users;

namespace be.cyladex.nbtfile.doip
{
    public class CoolingSystemType : IResourceItem
    {
        [XmlAttribute("id")]
        public int Id { get; set; }
        
        [XmlAttribute("value")]
        public int Value { get; set; }
        
        [XmlAttribute("alias")]
        public string Alias { get; set; }
        
        /// <summary>
        /// Bound to the translation-id attribute, whose XML name differs from the property name.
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

        /// <summary>
        /// XmlSerializer matches child element names exactly as spelled here, so changing this
        /// string changes which existing XML elements load; an absent element leaves the property
        /// null.
        /// </summary>
        [XmlElement("PwmConifguration")]
        public be.cyladex.nbtbase.doip.PwmSystemConfiguration PwmSystemConfiguration { get; set; }

        [XmlElement("StandardConifguration")]
        public be.cyladex.nbtbase.doip.StandardSystemConfiguration StandardSystemConfiguration { get; set; }

        /// <summary>
        /// A missing attribute leaves this false.
        /// </summary>
        [XmlAttribute("isSelectable")]
        public Boolean IsSelectable { get; set; }
    }
}
