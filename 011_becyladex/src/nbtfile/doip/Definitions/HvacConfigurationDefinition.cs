/*
 * Holds one HVAC configuration as read by XmlSerializer. Scalar settings come from attributes of
 * the element, while the supported speeds and the speed mapping come from two wrapped child lists.
 * Two helper methods turn the stored temperature limits into integer Kelvin values for callers.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace be.cyladex.nbtfile.doip.Definitions
{
    public class HvacConfigurationDefinition
    {
        [XmlAttribute("id")]
        public int Id { get; set; }

        [XmlAttribute("driverName")]
        public String DriverName { get; set; }

        [XmlAttribute("maximumSensorZones")]
        public int MaximumSensorZones { get; set; }

        [XmlAttribute("defaultSensorSpeed")]
        public int DefaultdefaultSensorSpeed { get; set; }

        [XmlAttribute("minimumTemperature")]
        public int MinimumTemperature { get; set; }

        [XmlAttribute("maximumTemperature")]
        public int MaximumTemperature { get; set; }

        [XmlAttribute("defaultResolution")]
        public float DefaultResolution { get; set; }

        [XmlAttribute("brandName")]
        public string BrandName { get; set; }

        [XmlAttribute("enableCustomMapping")]
        public bool EnableCustomMapping { get; set; }

        [XmlAttribute("zoneProsoftTranslationId")]
        public String ZoneTranslationId { get; set; }

        [XmlAttribute("zoneResourceLocation")]
        public String ZoneResourceLocation { get; set; }

        [XmlAttribute("sensorTypeProsoftTranslationId")]
        public String SensorTypeTranslationId { get; set; }

        [XmlAttribute("sensorTypeResourceLocation")]
        public String SensorTypeResourceLocation { get; set; }

        /// <summary>
        /// Read from a SupportedSpeeds element whose children are each named Speed; it has no
        /// initializer, so it stays null until XML input or a caller assigns it.
        /// </summary>
        [XmlArray("SupportedSpeeds"), XmlArrayItem("Speed")]
        public List<SupportedSpeedDefinition> SupportedSpeeds { get; set; }

        //<SpeedMapping><CyladexSpeed>0</CyladexSpeed>
        [XmlArray("SpeedMapping"), XmlArrayItem("CyladexSpeed")]
        public List<CyladexSpeedDefinition> CyladexSpeeds { get; set; }

        public int GetMinimumTemperatureAsKelvin()
        {
            // Adds a whole 273 and returns an integer, so a minimum of -10 becomes 263 and 16
            // becomes 289.
            return MinimumTemperature + 273;
        }

        public int GetMaximumTemperatureAsKelvin()
        {
            return MaximumTemperature + 273;
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the object before it
        /// fills the properties.
        /// </summary>
        public HvacConfigurationDefinition()
        {
        }
    }
}
