using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtbase
{
    /// <summary>
    /// The icon configurations (default icon per icon category) read once from an
    /// IconConfigurations XML document.
    /// </summary>
    public class IconConfigurationsRepository : IIconConfigurationsRepository
    {
        private List<IconConfiguration> _iconConfigurations;

        /// <summary>
        /// An empty repository, with no configurations loaded.
        /// </summary>
        public IconConfigurationsRepository()
        {
            _iconConfigurations = new List<IconConfiguration>();
        }

        /// <summary>
        /// The stream is always closed, even when deserialization throws.
        /// </summary>
        public IconConfigurationsRepository(Stream iconConfigurationsStream)
        {
            try
            {
                var configurations = (IconConfigurations)new XmlSerializer(typeof(IconConfigurations)).Deserialize(iconConfigurationsStream);
                _iconConfigurations = configurations.IconConfigurationList ?? new List<IconConfiguration>();
            }
            finally
            {
                iconConfigurationsStream.Close();
            }
        }

        public List<IconConfiguration> GetIconConfigurations()
        {
            return _iconConfigurations;
        }
    }
}
