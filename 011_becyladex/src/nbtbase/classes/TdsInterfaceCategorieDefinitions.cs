/*
 * XmlSerializer root for an InterfaceCategories document; each InterfaceCategorie element becomes
 * one TdsInterfaceCategorieDefinition.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using be.cyladex.nbtfile.doip.Definitions;

namespace be.cyladex.nbtbase.classes
{
    [XmlRoot("InterfaceCategories")]
    public class TdsInterfaceCategorieDefinitions
    {
        [XmlElement("InterfaceCategorie")]
        public List<TdsInterfaceCategorieDefinition> TdsInterfaceCategories { get; set; }
    }
}
