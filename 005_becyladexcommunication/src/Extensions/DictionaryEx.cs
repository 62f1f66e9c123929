namespace be.cyladex.communication.Extensions
{
    using be.cyladex.communication.Interfaces.Projectparts;
    using System.Collections.Generic;
    using System.Linq;

    public static class DictionaryEx
    {
        /// <summary>
        /// Convert environment to project home path
        /// </summary>
        public static IDictionary<DoipProjectPartType, string> ToDoipProjectHome(
            this IDictionary<string, string> environment) => (from x in environment
                                                              .Where(x => x.Key.Contains("HOME"))
                                                              .SelectMany(x => ToHomePath(x))
                                                              where x.Key != DoipProjectPartType.Undifined
                                                              select x).ToDictionary(x => x.Key, x => x.Value);

        /// <summary>
        /// Convert environment to project home path
        /// </summary>
        private static IEnumerable<KeyValuePair<DoipProjectPartType, string>>
            ToHomePath(this KeyValuePair<string, string> keyValue)
        {
            // DOIP
            if (keyValue.Key == "DOIP_HOME")
            {
                // Keys are compared with ordinal, case-sensitive equality, and only the first
                // matching branch yields. DOIP_HOME supplies the folder of InfoConfig alone, whose
                // file name comes from PROJECT_INF_FILE_NAME; the DOIP config files use
                // DOIP_CONFIG_HOME below.
                yield return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.InfoConfig,
                    keyValue.Value);
            }
            else if (keyValue.Key == "DOIP_CONFIG_HOME")
            {
                // One folder fans out to four parts: {DOIP_CONFIG_HOME: "/cfg"} becomes
                // DoipConfig, CentralUnitConfig, IrdbConfig and SettingsConfig, each mapped to
                // "/cfg".
                yield return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.DoipConfig,
                    keyValue.Value);
                yield return new KeyValuePair<DoipProjectPartType, string>(
                    DoipProjectPartType.CentralUnitConfig, keyValue.Value);
                yield return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.IrdbConfig,
                    keyValue.Value);
                yield return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.SettingsConfig,
                    keyValue.Value);
            }

            // API GATEWAY
            else if (keyValue.Key == "GATEWAY_CONFIG_HOME")
            {
                // LicenseConfig takes its folder from the gateway variable rather than a DOIP one,
                // while its file name comes from LICENSE_INI_FILE_NAME.
                yield return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.LicenseConfig,
                    keyValue.Value);
                yield return new KeyValuePair<DoipProjectPartType, string>(
                    DoipProjectPartType.ApiGatewayConfig, keyValue.Value);
                yield return new KeyValuePair<DoipProjectPartType, string>(
                    DoipProjectPartType.ApiGatewaySettings, keyValue.Value);
            }

            // USER TABLE
            else if (keyValue.Key == "USER_CONFIG_HOME")
            {
                // The user table folder also holds PermissionsConfig. The three file names come
                // from USER_TABLE_INI_FILE_NAME, USER_TABLE_SETTINGS_INI_FILE_NAME and
                // PERMISSIONS_INI_FILE_NAME.
                yield return new KeyValuePair<DoipProjectPartType, string>(
                    DoipProjectPartType.UserTableConfig, keyValue.Value);
                yield return new KeyValuePair<DoipProjectPartType, string>(
                    DoipProjectPartType.UserTableSettings, keyValue.Value);
                yield return new KeyValuePair<DoipProjectPartType, string>(
                    DoipProjectPartType.PermissionsConfig, keyValue.Value);
            }

            // OLED
            else if (keyValue.Key == "OLED_IMAGE_HOME")
            {
                // OledBmp's file name comes from AURUS_IMAGE_CONFIGURATION_FILE_NAME, while
                // OledIconLibrary gets a folder here but has no file-name key in ToTableName.
                yield return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.OledBmp,
                    keyValue.Value);
                yield return new KeyValuePair<DoipProjectPartType, string>(
                    DoipProjectPartType.OledIconLibrary, keyValue.Value);
            }
            else if (keyValue.Key == "OLED_TEXT_HOME")
            {
                // Its file name pairs with AURUS_TEXT_CONFIGURATION_FILE_NAME.
                yield return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.OledTxt,
                    keyValue.Value);
            }
            else if (keyValue.Key == "OLED_INTERFACE_CONFIG_HOME")
            {
                // OledInterface has a folder but no file-name key in ToTableName, so a file-name
                // lookup for it finds nothing.
                yield return new KeyValuePair<DoipProjectPartType, string>(
                    DoipProjectPartType.OledInterface, keyValue.Value);
            }

            // TFT
            else if (keyValue.Key == "TFT_CONFIG_HOME")
            {
                // The TFT, Pentus, DALI and IR cookie folders pair with the matching
                // *_CONFIGURATION_FILE_NAME keys in ToTableName.
                yield return new KeyValuePair<DoipProjectPartType, string>(
                    DoipProjectPartType.TftInterface, keyValue.Value);
            }

            // PENTUS
            else if (keyValue.Key == "PENTUS_CONFIG_HOME")
            {
                yield return new KeyValuePair<DoipProjectPartType, string>(
                    DoipProjectPartType.PentusInterface, keyValue.Value);
            }

            // TEMP
            else if (keyValue.Key == "TEMP_INTERFACE_CONFIG_HOME")
            {
                // TempInterface's file name comes from AURUS_TEMP_CONFIGURATION_FILE_NAME, not
                // from a TEMP_* key.
                yield return new KeyValuePair<DoipProjectPartType, string>(
                    DoipProjectPartType.TempInterface, keyValue.Value);
            }

            // DALI
            else if (keyValue.Key == "DALI_CONFIG_HOME")
            {
                yield return new KeyValuePair<DoipProjectPartType, string>(
                    DoipProjectPartType.DaliInterface, keyValue.Value);
            }

            // IR COOKIE
            else if (keyValue.Key == "IR_COOKIE_CONFIG_HOME")
            {
                yield return new KeyValuePair<DoipProjectPartType, string>(
                    DoipProjectPartType.IrCookieInterface, keyValue.Value);
            }

            // BOSE
            else if (keyValue.Key == "BOSE_CONFIG_HOME")
            {
                // Each audio folder from here down to NUVO pairs one-to-one with a
                // *_CONFIG_FILE_NAME key of the same prefix in ToTableName.
                yield return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.BoseConfig,
                    keyValue.Value);
            }

            // SONOS
            else if (keyValue.Key == "SONOS_CONFIG_HOME")
            {
                yield return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.SonosConfig,
                    keyValue.Value);
            }

            // LINKPLAY
            else if (keyValue.Key == "LINKPLAY_CONFIG_HOME")
            {
                yield return new KeyValuePair<DoipProjectPartType, string>(
                    DoipProjectPartType.LinkplayConfig, keyValue.Value);
            }

            // HEOS
            else if (keyValue.Key == "HEOS_CONFIG_HOME")
            {
                yield return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.HeosConfig,
                    keyValue.Value);
            }

            // NUVO
            else if (keyValue.Key == "NUVO_CONFIG_HOME")
            {
                yield return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.NuvoConfig,
                    keyValue.Value);
            }

            // IP INTERFACE
            else if (keyValue.Key == "IP_INTERFACE_CONFIGURATION_FILE_HOME")
            {
                // OpusConfig, GuiConfig and VoiceConfig share this one folder and have no
                // file-name key in ToTableName.
                yield return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.OpusConfig,
                    keyValue.Value);
                yield return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.GuiConfig,
                    keyValue.Value);
                yield return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.VoiceConfig,
                    keyValue.Value);
            }

            // COOL MASTER
            else if (keyValue.Key == "COOLMASTER_CONFIG_HOME")
            {
                // These folders pair with COOLMASTER_CONFIG_FILE_NAME and CP_CONFIG_FILE_NAME.
                yield return new KeyValuePair<DoipProjectPartType, string>(
                    DoipProjectPartType.CoolmasterConfig, keyValue.Value);
            }

            // CP
            else if (keyValue.Key == "CP_CONFIG_HOME")
            {
                yield return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.CPConfig,
                    keyValue.Value);
            }

            // API CERTIFICATES
            else if (keyValue.Key == "REMOTE_CENTRALUNIT_CERTIFICATE_HOME")
            {
                // The two certificate keys differ only by the REMOTE_ prefix. Because matching is
                // exact equality, CENTRALUNIT_CERTIFICATE_HOME is not caught here even though the
                // other name contains it.
                yield return new KeyValuePair<DoipProjectPartType, string>(
                    DoipProjectPartType.PublicCertificates, keyValue.Value);
            }
            else if (keyValue.Key == "CENTRALUNIT_CERTIFICATE_HOME")
            {
                yield return new KeyValuePair<DoipProjectPartType, string>(
                    DoipProjectPartType.CentralUnitCertficates, keyValue.Value);
            }
            else if (keyValue.Key == "CLOCK_TABLE_CONFIG_HOME")
            {
                // ClockTableConfig, like both certificate parts, has a folder but no file-name
                // key.
                yield return new KeyValuePair<DoipProjectPartType, string>(
                    DoipProjectPartType.ClockTableConfig, keyValue.Value);
            }
            else
            {
                yield return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.Undifined,
                    keyValue.Value);
            }
        }

        /// <summary>
        /// Convert environment to table name
        /// </summary>
        public static IDictionary<DoipProjectPartType, string> ToTableNames(
            this IDictionary<string, string> environment) => (from x in environment
                                                              .Select(x => ToTableName(x))
                                                              where x.Key != DoipProjectPartType.Undifined
                                                              select x).ToDictionary(x => x.Key, x => x.Value);

        /// <summary>
        /// ToTableNames sends every entry, HOME keys included, through this method with no
        /// prefilter and drops the Undifined results. Unlike ToHomePath, each key yields exactly
        /// one pair. Each if returns, so at most one branch applies, and because the names are
        /// distinct strings their order does not affect the result. For example,
        /// {"SETTINGS_INI_FILE_NAME": "s.ini", "PATH": "x"} becomes {SettingsConfig: "s.ini"}.
        /// </summary>
        private static KeyValuePair<DoipProjectPartType, string> ToTableName(this KeyValuePair<string, string> keyValue)
        {
            if (keyValue.Key == "LOCAL_INI_FILE_NAME")
            {
                // LOCAL_INI_FILE_NAME names the DoipConfig file, whose folder comes from
                // DOIP_CONFIG_HOME.
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.DoipConfig, keyValue.Value);
            }

            if (keyValue.Key == "PROJECT_INF_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.InfoConfig, keyValue.Value);
            }

            if (keyValue.Key == "CONFIGURATION_INI_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.CentralUnitConfig,
                    keyValue.Value);
            }

            if (keyValue.Key == "IRDB_INI_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.IrdbConfig, keyValue.Value);
            }

            if (keyValue.Key == "SETTINGS_INI_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.SettingsConfig,
                    keyValue.Value);
            }

            if (keyValue.Key == "LICENSE_INI_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.LicenseConfig,
                    keyValue.Value);
            }

            if (keyValue.Key == "AURUS_IMAGE_CONFIGURATION_FILE_NAME")
            {
                // The AURUS_* names serve parts whose folders come from OLED_IMAGE_HOME,
                // TEMP_INTERFACE_CONFIG_HOME and OLED_TEXT_HOME respectively.
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.OledBmp, keyValue.Value);
            }

            if (keyValue.Key == "AURUS_TEMP_CONFIGURATION_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.TempInterface, keyValue.Value);
            }

            if (keyValue.Key == "AURUS_TEXT_CONFIGURATION_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.OledTxt, keyValue.Value);
            }

            if (keyValue.Key == "COOLMASTER_CONFIG_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.CoolmasterConfig,
                    keyValue.Value);
            }

            if (keyValue.Key == "CP_CONFIG_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.CPConfig, keyValue.Value);
            }

            if (keyValue.Key == "BOSE_CONFIG_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.BoseConfig, keyValue.Value);
            }

            if (keyValue.Key == "NUVO_CONFIG_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.NuvoConfig, keyValue.Value);
            }

            if (keyValue.Key == "HEOS_CONFIG_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.HeosConfig, keyValue.Value);
            }

            if (keyValue.Key == "TFT_CONFIGURATION_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.TftInterface,
                    keyValue.Value);
            }

            if (keyValue.Key == "PENTUS_CONFIGURATION_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.PentusInterface,
                    keyValue.Value);
            }

            if (keyValue.Key == "DALI_CONFIGURATION_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.DaliInterface,
                    keyValue.Value);
            }

            if (keyValue.Key == "IR_COOKIE_CONFIGURATION_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.IrCookieInterface,
                    keyValue.Value);
            }

            if (keyValue.Key == "SONOS_CONFIG_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.SonosConfig, keyValue.Value);
            }

            if (keyValue.Key == "LINKPLAY_CONFIG_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.LinkplayConfig,
                    keyValue.Value);
            }

            // Both API gateway file names resolve against the folder from GATEWAY_CONFIG_HOME.
            if (keyValue.Key == "API_GATEWAY_INI_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.ApiGatewayConfig,
                    keyValue.Value);
            }

            if (keyValue.Key == "USER_TABLE_INI_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.UserTableConfig,
                    keyValue.Value);
            }

            if (keyValue.Key == "USER_TABLE_SETTINGS_INI_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.UserTableSettings,
                    keyValue.Value);
            }

            if (keyValue.Key == "API_GATEWAY_SETTINGS_INI_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.ApiGatewaySettings,
                    keyValue.Value);
            }

            if (keyValue.Key == "PERMISSIONS_INI_FILE_NAME")
            {
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.PermissionsConfig,
                    keyValue.Value);
            }

            if (keyValue.Key == "PROJECT_CONFIG_METADATA_FILE_NAME")
            {
                // ConfigurationMetaData is produced only here. No HOME variable yields it, so it
                // has a file name but no folder entry.
                return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.ConfigurationMetaData,
                    keyValue.Value);
            }

            // Unknown keys, every HOME variable among them, fall through to Undifined so that
            // ToTableNames can filter them out. Left in, the repeated Undifined keys would clash
            // in ToDictionary.
            return new KeyValuePair<DoipProjectPartType, string>(DoipProjectPartType.Undifined, keyValue.Value);
        }
    }
}
