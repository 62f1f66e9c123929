/*
 * XML model of one TDS interface. Scalar attributes give its id, order, number, category, active
 * flag, translation and resource data, alias and type. Four wrapped lists describe its output
 * devices, its input devices, its possible interface types and its option values.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.nbtfile.doip.Definitions
{
    public class TdsInterfaceDefinition : IResourceItem
    {
        [XmlAttribute("id")]
        public int Id { get; set; }

        [XmlAttribute("order")]
        public int Order { get; set; }

        [XmlAttribute("tdsNumber")]
        public String TdsNumber { get; set; }

        [XmlAttribute("categoryId")]
        public int CategoryId { get; set; }

        [XmlAttribute("isActive")]
        public bool IsActive { get; set; }

        [XmlAttribute("prosoftTranslationId")]
        public String TranslationId { get; set; }

        [XmlAttribute("resourceLocation")]
        public String ResourceLocation { get; set; }

        [XmlAttribute("alias")]
        public String Alias { get; set; }

        [XmlAttribute("type")]
        public String Type { get; set; }

        /// <summary>
        /// XmlArray with XmlArrayItem expects an OutputDeviceTypes wrapper element that holds one
        /// OutputDeviceType element per entry. The three lists below follow the same pattern with
        /// their own names.
        /// </summary>
        [XmlArray("OutputDeviceTypes"), XmlArrayItem("OutputDeviceType")]
        public List<TdsInterfaceOutputDeviceType> OutputDeviceTypes { get; set; }

        [XmlArray("InputDeviceTypes"), XmlArrayItem("InputDeviceType")]
        public List<TdsInterfaceInputDeviceType> InputDeviceTypes { get; set; }

        [XmlArray("PossibleTdsInterfaceTypes"), XmlArrayItem("TdsInterfaceType")]
        public List<TdsInterfaceTypeDefinition> PossibleTdsInterfaceTypes { get; set; }

        [XmlArray("TdsInterfaceTypeOptions"), XmlArrayItem("TdsInterfaceTypeOption")]
        public List<TdsInterfaceOptionDefinitionAsInt> TdsInterfaceOptions { get; set; }

        /// <summary>
        /// This property has no serialization attribute, so XmlSerializer treats it as a child
        /// element named after the property.
        /// </summary>
        public TdsInterfaceCategorieDefinition TdsInterfaceCategorieDefinition { get; set; }

    }
}
