/*
 * Describes one sensor as a JSON object read and written by Newtonsoft.Json, with each property
 * bound to a snake_case key through JsonProperty. The class holds data only and has no methods, so
 * every value is whatever the JSON or the caller assigned. Nullable members stay null when their
 * key is absent and are left out of serialized output while null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace OpusTable
{
    public class SensorInfo
    {
        /// <summary>
        /// Every property sets NullValueHandling.Ignore: when writing, null members are skipped,
        /// and when reading, a JSON null is not assigned, so the property keeps its current value.
        /// </summary>
        [JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
        public int? SensorType { get; set; }

        [JsonProperty("measurement_unit", NullValueHandling = NullValueHandling.Ignore)]
        public string SensorMeasurementUnit { get; set; }

        /// <summary>
        /// Typed as a string rather than a number, as are the minimum and maximum, so any numeric
        /// parsing is left to the code that reads it.
        /// </summary>
        [JsonProperty("pulse_per_unit", NullValueHandling = NullValueHandling.Ignore)]
        public string PulsePerUnit { get; set; }

        [JsonProperty("rt_unit", NullValueHandling = NullValueHandling.Ignore)]
        public string SensorRTUnit { get; set; }

        [JsonProperty("decimals", NullValueHandling = NullValueHandling.Ignore)]
        public int? Decimals { get; set; }

        [JsonProperty("show_real_time", NullValueHandling = NullValueHandling.Ignore)]
        public bool? ShowRealTime { get; set; }

        [JsonProperty("rt_units_per_unit", NullValueHandling = NullValueHandling.Ignore)]
        public string RtUnitsperunit { get; set; }

        [JsonProperty("timebase", NullValueHandling = NullValueHandling.Ignore)]
        public int? TimeBase { get; set; }

        [JsonProperty("minimum", NullValueHandling = NullValueHandling.Ignore)]
        public string Minimum { get; set; }

        [JsonProperty("maximum", NullValueHandling = NullValueHandling.Ignore)]
        public string Maximum { get; set; }

        [JsonProperty("signal_type", NullValueHandling = NullValueHandling.Ignore)]
        public int? SignalType { get; set; }

        /// <summary>
        /// These bool and int members cannot be null, so Ignore never drops them from output, and a
        /// missing key leaves false or 0.
        /// </summary>
        [JsonProperty("is_controlled", NullValueHandling = NullValueHandling.Ignore)]
        public bool IsControlled { get; set; }

        [JsonProperty("is_heating", NullValueHandling = NullValueHandling.Ignore)]
        public bool IsHeating { get; set; }

        [JsonProperty("is_cooling", NullValueHandling = NullValueHandling.Ignore)]
        public bool IsCooling { get; set; }

        [JsonProperty("has_chart", NullValueHandling = NullValueHandling.Ignore)]
        public bool HasChart { get; set; }

        [JsonProperty("chart_type", NullValueHandling = NullValueHandling.Ignore)]
        public int ChartType { get; set; }

        [JsonProperty("resolution", NullValueHandling = NullValueHandling.Ignore)]
        public int? Resolution { get; set; }

        /// <summary>
        /// The chart address parts are byte and short, so a JSON number outside those ranges, such
        /// as 300 for a byte, fails conversion instead of being truncated.
        /// </summary>
        [JsonProperty("chart_address_central", NullValueHandling = NullValueHandling.Ignore)]
        public byte ChartAddressCentral { get; set; }

        [JsonProperty("chart_address_type", NullValueHandling = NullValueHandling.Ignore)]
        public byte ChartAddressFunctionType { get; set; }

        [JsonProperty("chart_address_load", NullValueHandling = NullValueHandling.Ignore)]
        public short ChartAddressLoad { get; set; }

        /// <summary>
        /// Null when the key is missing, so code that iterates this list must handle null as well
        /// as empty.
        /// </summary>
        [JsonProperty("linked_sensors", NullValueHandling = NullValueHandling.Ignore)]
        public List<Function> LinkedSensors { get; set; }

        [JsonProperty("has_uncontrollable_mode", NullValueHandling = NullValueHandling.Ignore)]
        public bool HasUncontrollableMode { get; set; }

        [JsonProperty("speed_count", NullValueHandling = NullValueHandling.Ignore)]
        public int SpeedCount { get; set; }
    }
}
