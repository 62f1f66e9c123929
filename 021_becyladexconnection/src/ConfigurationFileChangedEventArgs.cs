using System;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.connection
{
    /// <summary>
    /// A configuration file that changed on a central unit: the device it belongs to, the file and
    /// its text content, and the project and central unit it was written for.
    /// </summary>
    public class ConfigurationFileChangedEventArgs : EventArgs
    {
        public ConfigurationFileChangedEventArgs(TTAdres adres, string fileName, string configurationContent, string projectId, byte centralUnitNumber)
        {
            Adres = adres;
            FileName = fileName;
            ConfigurationContent = configurationContent;
            ProjectId = projectId;
            CentralUnitNumber = centralUnitNumber;
        }

        public TTAdres Adres { get; private set; }

        public string FileName { get; private set; }

        public string ConfigurationContent { get; private set; }

        public string ProjectId { get; private set; }

        public byte CentralUnitNumber { get; private set; }
    }
}
