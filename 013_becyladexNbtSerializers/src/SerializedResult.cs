/*
 * Gathers the outputs of a serialization run into one mutable container, with plain strings for
 * most configuration sections and nested result objects or collections for the rest. It can be
 * built empty and filled through its setters, or filled at once by the long constructor. That
 * constructor stores each argument as given and then derives two strings:
 * CoolmasterConfigurationsAsString, by joining the Config text of every HVAC entry, and
 * CPConfigurationAsString, from the first CP entry. The two derived strings are computed once, so
 * setting AircoIdConfigurations or CPConfigurations later does not update them.
 */
using System.Collections.Generic;

namespace be.cyladex.NbtSerializers {
    /// <summary>
    /// Complete Serialized Result containing all necessary information regarding the Serialization
    /// </summary>
    public sealed class SerializedResult {
        /// <summary>
        /// Neither constructor assigns this, DescriptionConfigurationAsString or
        /// InterfaceConfigurationsAsString, so they stay at their defaults (0 or null) until a
        /// caller sets them.
        /// </summary>
        public byte System { get; set; }
        public string SerialNumber { get; set; }
        public string TypeAsTds { get; set; }
        public string DoipConfigurationAsString { get; set; }
        public string CentralUnitConfigurationAsString { get; set; }
        public string LicenseConfigurationAsString { get; set; }
        public string DescriptionConfigurationAsString { get; set; }
        public SerializedUserTableConfigResult UserTableConfiguration { get; set; }
        public SerializedPermissionTableConfigResult PermissionsTableConfiguration { get; set; }
        public string SettingsConfigurationAsString { get; set; }
        public string SensorConfigurationAsString { get; set; }
        public string ProjectInoAsString { get; set; }
        public string BoseConfigurationAsString { get; set; }
        public string SonosConfigurationAsString { get; set; }
        public string LinkplayConfigurationAsString { get; set; }
        public string NuvoConfigurationAsString { get; set; }
        /// <summary>
        /// The long constructor derives this from CPConfigurations instead of taking it as an
        /// argument, and leaves it null when no CP result is given.
        /// </summary>
        public string CPConfigurationAsString { get; set; }
        public string InfraredConfigurationAsString { get; set; }
        public string CoolmasterConfigurationsAsString { get; set; }
        public string HeosConfigurationAsString { get; set; }
        public string GatewayConfigurationAsString { get; set; }
        public string UserTableSettingsAsString { get; set; }
        public string GateWaySettingsAsString { get; set; }

        public SerializedVoiceResult VoiceConfigurations { get; set; }
        public SerializedOpusResult OpusConfigurations { get; set; }
        public SerializedPentusResult PentusConfigurations { get; set; }
        public SerializedGuiResult GuiConfigurations { get; set; }
        public IList<System.Tuple<string, string>> InterfaceConfigurationsAsString { get; set; }
        /// tuple(tempId, outputvalue)
        public IList<System.Tuple<int, List<byte>>> AurusTempConfigurations { get; set; }
        /// <summary>
        /// The long constructor reads this to build CoolmasterConfigurationsAsString.
        /// </summary>
        public SerializedHvacResult AircoIdConfigurations { get; set; }
        /// <summary>
        /// The long constructor reads this to build CPConfigurationAsString.
        /// </summary>
        public SerializedCPResult CPConfigurations { get; set; }
        public SerializedDaliResult DaliResult { get; set; }
        public SerializedOledResult OledResult { get; set; }
        public SerializedTftResult TftConfigurations { get; set; }
        //CENTRALUNIT KEYS
        public SerializedCentralUnitKeysResult KeysResult { get; set; }
        //CLOCK
        public IDictionary<string, System.Tuple<string, string>> ClockTableConfigurations { get; set; }
        //IRCOOKIE
        public IList<SerializedIrCookieBinaryResult> IrCookieResult { get; set; }
        //CHARTS
        public IList<string> ChartsList { get; set; }


        /// <summary>
        /// Leaves every property at its default, so CoolmasterConfigurationsAsString is null here
        /// rather than the empty string the long constructor gives it.
        /// </summary>
        public SerializedResult() {}

        /// <summary>
        /// Stores each argument by reference, so any list or dictionary passed in stays shared with
        /// the caller. Any argument may be null, because only aircoIdConfigurations and
        /// cpConfigurations are read beyond assignment and both are null-checked first.
        /// </summary>
        public SerializedResult(string serialNumber, string tdsType, string projectInfoAsString, string centralUnitConfigurationAsString,
            string doipConfigurationAsString, string licenseConfigurationAsString, string settingsConfigurationAsString, 
            SerializedOledResult oledRestult, SerializedTftResult tftConfigurations, SerializedDaliResult serializedDaliResult, 
            SerializedCentralUnitKeysResult keysResult, SerializedHvacResult aircoIdConfigurations, 
            SerializedCPResult cpConfigurations, string boseConfigurationAsString, string sonosConfigurationAsString, string linkplayConfigurationAsString,
            string nuvoConfigurationAsString, string heosConfigurationAsString, SerializedUserTableConfigResult userTableConfiguration, 
            string gatewayConfigurationAsString, string gatewaySettingsAsString, string userTableSettingsAsString, SerializedPermissionTableConfigResult permissionsTableConfiguration, 
            IList<System.Tuple<int, List<byte>>> aurusTempConfigurations, IDictionary<string, System.Tuple<string, string>> clockTableConfigurations,
            SerializedOpusResult opusConfigurations, SerializedVoiceResult voiceConfigurations,
            SerializedGuiResult guiConfigurations, IList<SerializedIrCookieBinaryResult> irCookieResult, 
            SerializedPentusResult pentusConfigurations, List<string> chartsList, string infraredConfig) {
          
            ChartsList = chartsList;
            IrCookieResult = irCookieResult;
            GateWaySettingsAsString = gatewaySettingsAsString;
            GatewayConfigurationAsString = gatewayConfigurationAsString;
            PentusConfigurations = pentusConfigurations;
            SonosConfigurationAsString = sonosConfigurationAsString;
            LinkplayConfigurationAsString = linkplayConfigurationAsString;
            BoseConfigurationAsString = boseConfigurationAsString;
            NuvoConfigurationAsString = nuvoConfigurationAsString;
            HeosConfigurationAsString = heosConfigurationAsString;
            ProjectInoAsString = projectInfoAsString;
            AircoIdConfigurations = aircoIdConfigurations;
            CPConfigurations = cpConfigurations;
            TypeAsTds = tdsType;
            SerialNumber = serialNumber;
            DoipConfigurationAsString = doipConfigurationAsString;
            PermissionsTableConfiguration = permissionsTableConfiguration;
            SettingsConfigurationAsString = settingsConfigurationAsString;
            CentralUnitConfigurationAsString = centralUnitConfigurationAsString;
            OledResult = oledRestult;
            TftConfigurations = tftConfigurations;
            DaliResult = serializedDaliResult;
            KeysResult = keysResult;
            LicenseConfigurationAsString = licenseConfigurationAsString;
            UserTableConfiguration = userTableConfiguration;
            UserTableSettingsAsString = userTableSettingsAsString;
            AurusTempConfigurations = aurusTempConfigurations;
            ClockTableConfigurations = clockTableConfigurations;
            OpusConfigurations = opusConfigurations;
            VoiceConfigurations = voiceConfigurations;
            GuiConfigurations = guiConfigurations;
            // Starts from an empty string, so the result is "" rather than null when no HVAC
            // result is given or it has no entries.
            CoolmasterConfigurationsAsString = "";
            // Stays null unless a CP result is supplied below.
            CPConfigurationAsString = null;
            InfraredConfigurationAsString = infraredConfig;
            // Concatenates each entry's Config in list order with no separator, so entries with
            // Config "A" and "B" give "AB".
            if (aircoIdConfigurations != null) {
                foreach (SerializedConfigResult c in aircoIdConfigurations.HvacConfigurationResult) {
                    CoolmasterConfigurationsAsString += c.Config;
                }
            }
            if (cpConfigurations != null) {
                // Only the first entry is used, so the list must hold at least one entry, because
                // indexing an empty list throws.
                CPConfigurationAsString = cpConfigurations.CPConfigurationResult[0].Config;
            }
        }
    }
}
