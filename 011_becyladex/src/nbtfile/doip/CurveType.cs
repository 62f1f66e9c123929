/*
 * Describes one curve option for XmlSerializer, with its identifying values as attributes and the
 * lamp types it supports.
 */
using System.Collections.Generic;
using System.ComponentModel;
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
    public class CurveType : IResourceItem
    {
        [XmlAttribute("id")]
        public int Id { get; set; }
        /// <summary>
        /// The XML alias attribute fills Description, so renaming either side breaks the mapping.
        /// </summary>
        [XmlAttribute("alias")]
        public string Description { get; set; }
        [XmlAttribute("prosoftTranslationId")]
        public string TranslationId { get; set; }
        [XmlAttribute("resourceLocation")]
        public string ResourceLocation { get; set; }
        [XmlAttribute("value")]
        public int Value { get; set; }
        [XmlAttribute("order")]
        public int Order { get; set; }

        /// <summary>
        /// With no attribute, this list serializes as a child element named after the property,
        /// holding one entry per LampType.
        /// </summary>
        public List<LampType> SupportedLampTypes { get; set; }
    }
}
