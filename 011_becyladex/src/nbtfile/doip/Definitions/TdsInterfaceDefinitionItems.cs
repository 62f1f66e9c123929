/*
 * Holds the item classes used by TdsInterfaceDefinition's lists. The output and input device
 * entries are read from child elements. The int-valued option entry is read from attributes and
 * also implements IResourceItem.
 */
using System.Xml.Serialization;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.nbtfile.doip.Definitions
{
    public class TdsInterfaceOutputDeviceType
    {
        [XmlElement("DeviceType")]
        public string DeviceType { get; set; }

        /// <summary>
        /// The XML element is named Number but maps to NumberOfDevices. If the element is missing,
        /// the value stays 0.
        /// </summary>
        [XmlElement("Number")]
        public int NumberOfDevices { get; set; }

        [XmlElement("RelayType")]
        public string RelayType { get; set; }

        [XmlElement("DimmerType")]
        public string DimmerType { get; set; }
    }

    public class TdsInterfaceInputDeviceType
    {
        [XmlElement("DeviceType")]
        public string DeviceType { get; set; }

        [XmlElement("AudioType")]
        public string AudioType { get; set; }

        [XmlElement("ButtonType")]
        public string ButtonType { get; set; }

        [XmlElement("AccessControlType")]
        public string AccessControlType { get; set; }

        [XmlElement("SensorType")]
        public string SensorType { get; set; }

        [XmlElement("DigitalInputType")]
        public string DigitalInputType { get; set; }

        [XmlElement("DisplayType")]
        public string DisplayType { get; set; }

        /// <summary>
        /// Stored as a string rather than a bool, so the element's text is kept unparsed.
        /// </summary>
        [XmlElement("HasFeedback")]
        public string HasFeedback { get; set; }

        [XmlElement("Number")]
        public int NumberOfDevices { get; set; }
    }

    /// <summary>
    /// Unlike the device types above, this class reads attributes. Its element name,
    /// TdsInterfaceTypeOption, comes from the XmlArrayItem on TdsInterfaceDefinition, not from this
    /// class.
    /// </summary>
    public class TdsInterfaceOptionDefinitionAsInt : IResourceItem
    {
        [XmlAttribute("id")]
        public int Id { get; set; }

        [XmlAttribute("value")]
        public int Value { get; set; }

        [XmlAttribute("order")]
        public int Order { get; set; }

        [XmlAttribute("alias")]
        public string Alias { get; set; }

        [XmlAttribute("resourceLocation")]
        public string ResourceLocation { get; set; }

        [XmlAttribute("prosoftTranslationId")]
        public string TranslationId { get; set; }
    }
}
