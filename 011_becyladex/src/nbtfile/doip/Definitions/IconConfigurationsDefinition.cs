/*
 * Deserialization model for an IconConfigurations root element whose repeated IconConfiguration
 * children each carry a category id, description, sorting key and default icon as attributes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace be.cyladex.nbtfile.doip.Definitions
{
    [XmlRoot("IconConfigurations")]
    public class IconConfigurations
    {
        /// <summary>
        /// There is no wrapper element, so each IconConfiguration child sits directly under the
        /// root and becomes one list entry.
        /// </summary>
        [XmlElementAttribute("IconConfiguration")]
        public List<IconConfiguration> IconConfigurationList { get; set; }
    }

    public class IconConfiguration
    {
        [XmlAttribute("categorie_id")]
        public int CategorieId { get; set; }

        [XmlAttribute("description")]
        public string Description { get; set; }

        [XmlAttribute("ui_sorting")]
        public string UiSorting { get; set; }

        [XmlAttribute("default_icon")]
        public string DefaultIcon { get; set; }
    }
}
