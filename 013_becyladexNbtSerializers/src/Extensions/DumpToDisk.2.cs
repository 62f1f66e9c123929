/*
 * Writes a SerializedResult to disk as a tree of configuration, certificate and key files under
 * <diskPath>/output, and can also pack that tree into one gzip-compressed tar file. ToDisk is the
 * only public method: it wipes and recreates the output directory, writes cu.properties, then
 * calls ToRaw, which runs WriteDoip, WriteApiGateway and WriteUserManager in turn. The typed ToRaw
 * overloads write the OLED, DALI and central-unit key parts. Many directory and file names written
 * here match entries listed in cu.properties, so a rename on one side needs the same rename on the
 * other. Der, DerInteger and ToPem encode the token key pair that WriteApiGateway generates.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using be.cyladex.NbtSerializers.Properties;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;

namespace be.cyladex.NbtSerializers.Extensions
{
    public static class DumpToDisk
    {
        /// <summary>
        /// Selects what ToDisk produces: RAW writes only the file tree, while ARCHIVE writes the
        /// same tree and then adds doipproject.tar beside it.
        /// </summary>
        public enum OutputType
        {
            RAW,
            ARCHIVE
        }

        /// <summary>
        /// Walks sourceDirectory depth first. When recurse is true, every subdirectory is added
        /// before the files of the current directory, so deeper files come earlier in the archive.
        /// </summary>
        private static void AddDirectoryFilesToTar(TarArchive tarArchive, string sourceDirectory, bool recurse)
        {
            // Recursively add sub-folders
            if (recurse)
            {
                var directories = Directory.GetDirectories(sourceDirectory);
                foreach (var directory in directories)
                    AddDirectoryFilesToTar(tarArchive, directory, recurse);
            }

            // Add files
            var filenames = Directory.GetFiles(sourceDirectory);
            foreach (var filename in filenames)
            {
                // Each regular file becomes one entry built from its path on disk. Directories get
                // no entries of their own here.
                var tarEntry = TarEntry.CreateEntryFromFile(filename);
                tarArchive.WriteEntry(tarEntry, true);
            }
        }

        /// <summary>
        /// Builds the cu.properties text as one KEY=VALUE line per setting. Only TYPE and
        /// SERIALNUMBER come from the result, most *_HOME paths and the daemon socket are prefixed
        /// with rootPath, and the other values are fixed. AppendLine ends each line with
        /// Environment.NewLine, so line endings follow the platform the dump runs on.
        /// </summary>
        private static void CreateCuProperties(this SerializedResult result, string rootPath, string path)
        {
            // 200 is only the starting capacity; the builder grows as lines are appended.
            var centralUnitPropertiesString = new StringBuilder(200);
            centralUnitPropertiesString.Append("TYPE=");
            centralUnitPropertiesString.AppendLine(result.TypeAsTds);
            centralUnitPropertiesString.AppendLine("PROJECT_TYPE=G2");
            centralUnitPropertiesString.Append("SERIALNUMBER=");
            centralUnitPropertiesString.AppendLine(result.SerialNumber);
            centralUnitPropertiesString.AppendLine("SOFT_REBOOT_SCRIPT_NAME=soft_reboot.sh");
            // With the default rootPath "active" this line becomes
            // FIRMWARE_HOME=active/firmware/bin. rootPath is joined with a plain slash and is
            // neither checked nor normalised.
            centralUnitPropertiesString.AppendLine("FIRMWARE_HOME=" + rootPath + "/firmware/bin");
            centralUnitPropertiesString.AppendLine("DOIP_HOME=" + rootPath + "/doip");
            centralUnitPropertiesString.AppendLine("CYLADEX_HOME=" + rootPath);
            centralUnitPropertiesString.AppendLine("DOIP_CONFIG_HOME=" + rootPath + "/doip/config");
            centralUnitPropertiesString.AppendLine("PENTUS_IMAGE_HOME=" + rootPath + "/firmware/bin/tds12045");
            centralUnitPropertiesString.AppendLine("CLOCK_TABLE_CONFIG_HOME=" + rootPath + "/doip/config/clocks");
            centralUnitPropertiesString.AppendLine("OPUS_CONFIG_HOME=" + rootPath + "/doip/config/opus");
            centralUnitPropertiesString.AppendLine("TFT_CONFIG_HOME=" + rootPath + "/doip/config/tft");
            centralUnitPropertiesString.AppendLine("PENTUS_CONFIG_HOME=" + rootPath + "/doip/config/pentus");
            centralUnitPropertiesString.AppendLine("OLED_INTERFACE_CONFIG_HOME=" + rootPath + "/doip/config/oled");
            centralUnitPropertiesString.AppendLine("OLED_IMAGE_HOME=" + rootPath + "/doip/config/oled/aurus_bmp");
            centralUnitPropertiesString.AppendLine("OLED_TEXT_HOME=" + rootPath + "/doip/config/oled/aurus_txt");
            centralUnitPropertiesString.AppendLine("TEMP_INTERFACE_CONFIG_HOME=" + rootPath + "/doip/config/temp");
            centralUnitPropertiesString.AppendLine("DALI_CONFIG_HOME=" + rootPath + "/doip/config/dali");
            centralUnitPropertiesString.AppendLine("CENTRALUNIT_CERTIFICATE_HOME=" + rootPath + "/doip/certificates");
            centralUnitPropertiesString.AppendLine("CHARTS_HOME=" + rootPath + "/doip/charts");
            centralUnitPropertiesString.AppendLine("PRIVATE_CENTRALUNIT_CERTIFICATE_HOME=" + rootPath + "/doip/certificates/private");
            centralUnitPropertiesString.AppendLine("REMOTE_CENTRALUNIT_CERTIFICATE_HOME=" + rootPath + "/doip/certificates/public");
            centralUnitPropertiesString.AppendLine("BOSE_HOME=" + rootPath + "/bose");
            centralUnitPropertiesString.AppendLine("BOSE_CONFIG_HOME=" + rootPath + "/bose/config");
            centralUnitPropertiesString.AppendLine("SONOS_HOME=" + rootPath + "/sonos");
            centralUnitPropertiesString.AppendLine("SONOS_CONFIG_HOME=" + rootPath + "/sonos/config");
            centralUnitPropertiesString.AppendLine("HEOS_HOME=" + rootPath + "/heos");
            centralUnitPropertiesString.AppendLine("HEOS_CONFIG_HOME=" + rootPath + "/heos/config");
            centralUnitPropertiesString.AppendLine("NUVO_HOME=" + rootPath + "/nuvo");
            centralUnitPropertiesString.AppendLine("NUVO_CONFIG_HOME=" + rootPath + "/nuvo/config");
            // These usermanagement paths match the usermanagement/config directory that
            // WriteUserManager creates under the output directory.
            centralUnitPropertiesString.AppendLine("USER_HOME=" + rootPath + "/usermanagement");
            centralUnitPropertiesString.AppendLine("USER_CONFIG_HOME=" + rootPath + "/usermanagement/config");
            // These gateway certificate paths match the apigateway/certificates/private, public
            // and public/clients directories created in WriteApiGateway.
            centralUnitPropertiesString.AppendLine("GATEWAY_PRIVATE_CERTIFICATES_HOME=" + rootPath + "/apigateway/certificates/private");
            centralUnitPropertiesString.AppendLine("GATEWAY_PUBLIC_CERTIFICATES_HOME=" + rootPath + "/apigateway/certificates/public");
            centralUnitPropertiesString.AppendLine("GATEWAY_CLIENT_PUBLIC_CERTIFICATES_HOME=" + rootPath + "/apigateway/certificates/public/clients");
            centralUnitPropertiesString.AppendLine("GATEWAY_CONFIG_HOME=" + rootPath + "/apigateway/config");
            centralUnitPropertiesString.AppendLine("GATEWAY_HOME=" + rootPath + "/apigateway");
            centralUnitPropertiesString.AppendLine("IP_INTERFACE_CONFIGURATION_FILE_HOME=" + rootPath + "/apigateway/config/interfaces");
            // Unlike its neighbours, this value is a fixed absolute path and does not follow
            // rootPath. EXTERNAL_COMMAND_INPUT_ENDPOINT below is written the same way.
            centralUnitPropertiesString.AppendLine("OTHER_INTERFACE_CONFIGURATION_HOMES=/cyladex/usermanagement/config");
            centralUnitPropertiesString.AppendLine("SYSTEM_CONFIG_HOME=" + rootPath + "/config");
            centralUnitPropertiesString.AppendLine("SYSTEM_SCRIPTS_HOME=" + rootPath + "/scripts");
            centralUnitPropertiesString.AppendLine("COOLMASTER_HOME=" + rootPath + "/coolmaster");
            centralUnitPropertiesString.AppendLine("COOLMASTER_CONFIG_HOME=" + rootPath + "/coolmaster/config");
            centralUnitPropertiesString.AppendLine("COOLMASTER_CONFIG_FILE_NAME=config.yml");
            centralUnitPropertiesString.AppendLine("CYLADEX_DRIVER_HOME=" + rootPath + "/var/run/cyladex");
            centralUnitPropertiesString.AppendLine("LOGGING_HOME=" + rootPath + "/var/log/cyladex");
            centralUnitPropertiesString.AppendLine("PORTA_ACCESS_LOGGING=" + rootPath + "/doip/porta/logs");
            centralUnitPropertiesString.AppendLine("PENTUS_IMAGES_FILE_NAME=tds12045-img.bin");
            centralUnitPropertiesString.AppendLine("BACKUP_RAM_FILE_NAME=backup.bak");
            centralUnitPropertiesString.AppendLine("DALI_DESCRIPTION_FILE_NAME=config.xml");
            centralUnitPropertiesString.AppendLine("DALI_CONFIGURATION_FILE_NAME=config.cfg");
            centralUnitPropertiesString.AppendLine("TFT_CONFIGURATION_FILE_NAME=config.cfg");
            centralUnitPropertiesString.AppendLine("PENTUS_CONFIGURATION_FILE_NAME=config.cfg");
            centralUnitPropertiesString.AppendLine("SETTINGS_INI_FILE_NAME=settings.ini");
            centralUnitPropertiesString.AppendLine("BOSE_CONFIG_FILE_NAME=config.json");
            centralUnitPropertiesString.AppendLine("SONOS_CONFIG_FILE_NAME=config.json");
            centralUnitPropertiesString.AppendLine("NUVO_CONFIG_FILE_NAME=config.json");
            centralUnitPropertiesString.AppendLine("HEOS_CONFIG_FILE_NAME=config.json");
            centralUnitPropertiesString.AppendLine("API_GATEWAY_INI_FILE_NAME=gateway.ini");
            centralUnitPropertiesString.AppendLine("API_GATEWAY_SETTINGS_INI_FILE_NAME=settings.ini");
            centralUnitPropertiesString.AppendLine("PROJECT_INF_FILE_NAME=project.inf");
            centralUnitPropertiesString.AppendLine("USER_TABLE_INI_FILE_NAME=usertable.ini");
            centralUnitPropertiesString.AppendLine("PERMISSIONS_INI_FILE_NAME=permissions.ini");
            centralUnitPropertiesString.AppendLine("LICENSE_INI_FILE_NAME=lics.ini");
            // LOCAL_INI, CONFIGURATION_INI and SETTINGS_INI name the local.ini, config.ini and
            // settings.ini files that WriteDoip writes into doip/config.
            centralUnitPropertiesString.AppendLine("LOCAL_INI_FILE_NAME=local.ini");
            centralUnitPropertiesString.AppendLine("CONFIGURATION_INI_FILE_NAME=config.ini");
            centralUnitPropertiesString.AppendLine("USER_TABLE_SETTINGS_INI_FILE_NAME=settings.ini");
            centralUnitPropertiesString.AppendLine("PROJECT_DIAGNOSTICS_FILE_NAME=doip_inventory.xml");
            centralUnitPropertiesString.AppendLine("AURUS_IMAGE_CONFIGURATION_FILE_NAME=bmp.cfg");
            centralUnitPropertiesString.AppendLine("AURUS_TEXT_CONFIGURATION_FILE_NAME=txt.img");
            centralUnitPropertiesString.AppendLine("AURUS_TEMP_CONFIGURATION_FILE_NAME=config.cfg");
            // These JWT and license file names are the exact names WriteApiGateway uses for the
            // generated key pair and the embedded license key.
            centralUnitPropertiesString.AppendLine("JWT_PRIVATE_CERTIFICATE_NAME=jwt_private_key_pkcs8.pem");
            centralUnitPropertiesString.AppendLine("JWT_PUBLIC_CERTIFICATE_NAME=jwt_public_key.pem");
            centralUnitPropertiesString.AppendLine("LICENSE_PUBLIC_CERTIFICATE_NAME=license_public_key.pem");
            centralUnitPropertiesString.AppendLine("GATEWAY_CLIENT_ID=apigateway");
            centralUnitPropertiesString.AppendLine("MAIN_USER_MANAGER_CONNECTION_ID=main");
            centralUnitPropertiesString.AppendLine("API_GATE_WAY_CLIENT_ID=apigateway");
            centralUnitPropertiesString.AppendLine("API_GATEWAY_USER_MANAGER_CONNECTION_ID=usergateway");
            // The socket path follows rootPath, while the tcp endpoints below are fixed host and
            // port strings.
            centralUnitPropertiesString.AppendLine("INTER_CYLADEXD_LOCAL_ENDPOINT=" + rootPath + "/var/run/cyladex/daemon.sock");
            centralUnitPropertiesString.AppendLine("INTER_API_GATEWAY_LOCAL_ENDPOINT=tcp://*:7000");
            centralUnitPropertiesString.AppendLine("INTER_API_GATEWAY_REMOTE_ENDPOINT=tcp://localhost:7000");
            centralUnitPropertiesString.AppendLine("INTER_AIRCO_GATEWAY_LOCAL_ENDPOINT=tcp://*:7001");
            centralUnitPropertiesString.AppendLine("INTER_AIRCO_GATEWAY_REMOTE_ENDPOINT=tcp://localhost:7001");
            centralUnitPropertiesString.AppendLine("INTER_AUDIO_GATEWAY_LOCAL_ENDPOINT=tcp://*:7002");
            centralUnitPropertiesString.AppendLine("INTER_AUDIO_GATEWAY_REMOTE_ENDPOINT=tcp://localhost:7002");
            centralUnitPropertiesString.AppendLine("PROXY_CLOUD_GATEWAY_LOCAL_ENDPOINT=tcp://*:54900");
            centralUnitPropertiesString.AppendLine("PROXY_CLOUD_GATEWAY_REMOTE_ENDPOINT=tcp://localhost:54900");
            centralUnitPropertiesString.AppendLine("INTER_USER_TABLE_GATEWAY_LOCAL_ENDPOINT=tcp://*:55800");
            centralUnitPropertiesString.AppendLine("INTER_USER_TABLE_GATEWAY_REMOTE_ENDPOINT=tcp://localhost:55800");
            centralUnitPropertiesString.AppendLine("EXTERNAL_COMMAND_INPUT_ENDPOINT=/cyladex/iocmd");
            centralUnitPropertiesString.AppendLine("NUVO_UPNP_SERVER_PORT=8082");
            centralUnitPropertiesString.AppendLine("SONOS_EVENT_API_PORT=1400");
            centralUnitPropertiesString.AppendLine("SONOS_UPNP_SERVER_PORT=8081");
            centralUnitPropertiesString.AppendLine("BOSE_WEB_SOCKET_PORT=8080");
            centralUnitPropertiesString.AppendLine("HEOS_UPNP_SERVER_PORT=1255");
            centralUnitPropertiesString.AppendLine("PASSTHROUGH_PORT=55000");
            centralUnitPropertiesString.AppendLine("GRPC_API_GATEWAY_PORT=9000");
            centralUnitPropertiesString.AppendLine("OAUTH_API_PORT=3000");
            centralUnitPropertiesString.AppendLine("INTER_DOIP_EVENTS_PORT=6000");
            centralUnitPropertiesString.AppendLine("INTER_DOIP_AUTH_PORT=60001");
            centralUnitPropertiesString.AppendLine("BOSE_WEB_SOCKET_PROTOCOL=gabbo");
            centralUnitPropertiesString.AppendLine("HEOS_BROWSE_CACHE_REFRESH_SECONDS=60");
            centralUnitPropertiesString.AppendLine("NUVO_BROWSE_CACHE_REFRESH_SECONDS=60");
            centralUnitPropertiesString.AppendLine("OAUTH_AUTHORIZE_PATH=/oauth/authorize");
            centralUnitPropertiesString.AppendLine("OAUTH_TOKENS_PATH=/oauth/tokens");
            centralUnitPropertiesString.AppendLine("OAUTH_TOKENS_REFRESH_PATH=/refresh");
            centralUnitPropertiesString.AppendLine("OAUTH_TOKENS_RELEASE_PATH=/release");
            centralUnitPropertiesString.AppendLine("M4_VTF_PORT_BASE=19500");
            centralUnitPropertiesString.AppendLine("M4_VTF_HOST=localhost");
            centralUnitPropertiesString.AppendLine("VOLUME_CONTINUES_SPEED_IN_MILLIS=500");
            centralUnitPropertiesString.AppendLine("PING_INTERVAL_IN_SECONDS=20");
            centralUnitPropertiesString.AppendLine("PORTA_ACCESS_MAX_FILE_COUNT=90");
            centralUnitPropertiesString.AppendLine("PONG_RESPONSE_TIMEOUT_IN_SECONDS=4");
            centralUnitPropertiesString.AppendLine("MAXIMUM_SEND_TO_CLOUD_RETRY=60");
            centralUnitPropertiesString.AppendLine("BACKOFF_DELAY_BEFORE_RETRY=60");
            centralUnitPropertiesString.AppendLine("CONNECTION_TIMEOUT_TO_CLOUD=5");
            centralUnitPropertiesString.AppendLine("REFRESH_TOKEN_TIMEOUT=120");
            centralUnitPropertiesString.AppendLine("PULSE_ON_TIME_IN_MILLIS=1500");
            centralUnitPropertiesString.AppendLine("WRITE_BACKUP_ON_START=false");
            centralUnitPropertiesString.AppendLine("MAXIMUM_EXECUTION_DEPTH=75");
            centralUnitPropertiesString.AppendLine("CYLADEX_LOGGING_LEVEL=trace");
            centralUnitPropertiesString.AppendLine("CYLADEX_LOGGING_MODE=CONSOLE");
            centralUnitPropertiesString.AppendLine("APPEND_LOGFILE=true");
            centralUnitPropertiesString.AppendLine("PROJECT_OPUS_FILE_NAME=opus_config.json");
            // The {0} placeholder is written literally; nothing in this method formats it.
            centralUnitPropertiesString.AppendLine("PROJECT_CONFIG_METADATA_FILE_NAME=info_{0}.yml");
            centralUnitPropertiesString.AppendLine("GUEST_USER_ADDRESS_HASH=16252928");
            centralUnitPropertiesString.AppendLine("MULTIPATH_SEPARATOR=:");
            centralUnitPropertiesString.AppendLine("MAX_CHART_DATA_PERIOD=2");
            centralUnitPropertiesString.AppendLine("PENTUS_IMAGES_FILE_NAME=tds12045-img.bin");
            // path is the output directory created by ToDisk. WriteAllText replaces any existing
            // cu.properties and writes UTF-8 text.
            File.WriteAllText(path + "/cu.properties", centralUnitPropertiesString.ToString());
        }

        /// <summary>
        /// Writes the raw tree first, then streams a gzip-compressed tar of the whole directory
        /// into a temporary file. The tar also includes the cu.properties that ToDisk wrote
        /// earlier.
        /// </summary>
        private static void ToArchive(this SerializedResult result, string diskPath)
        {
            result.ToRaw(diskPath);
            // GetTempFileName creates an empty file outside diskPath, so the archive is not picked
            // up while the directory is being walked. FileMode.Create then truncates that file.
            var tempTarPath = Path.GetTempFileName();
            using (var outFileStream = new FileStream(tempTarPath, FileMode.Create, FileAccess.Write, FileShare.None))
            using (var gzoStream = new GZipOutputStream(outFileStream))
            using (var tarStream = TarArchive.CreateOutputTarArchive(gzoStream))
            {
                // The three usings dispose in reverse order (tar, then gzip, then file), so all
                // data is flushed before the move below.
                AddDirectoryFilesToTar(tarStream, diskPath, true);
            }
            // The move runs only after the streams are closed. It targets a freshly recreated
            // directory, so no doipproject.tar is there yet for File.Move to collide with.
            File.Move(tempTarPath, diskPath + "/doipproject.tar");
        }

        /// <summary>
        /// With no diskPath, output goes to the directory holding this assembly. rootPath is used
        /// only as the prefix inside cu.properties, and the default output type is RAW. Example:
        /// result.ToDisk("C:/dump") writes C:/dump/output/cu.properties plus the doip, apigateway,
        /// usermanagement and var/log/cyladex directories.
        /// </summary>
        public static void ToDisk(
            this SerializedResult result,
            string diskPath = null,
            string rootPath = "active",
            OutputType outputType = OutputType.RAW)
        {
            if (diskPath == null)
            {
                // Location is the file path of the loaded assembly, and its DirectoryName becomes
                // the base for the output.
                var generatorCoreAssemblyLocation = typeof(DumpToDisk).Assembly.Location;
                var trainingDataFile = new FileInfo(generatorCoreAssemblyLocation);
                diskPath = trainingDataFile.DirectoryName;
            }

            // Any previous output is deleted recursively, so each run starts from an empty tree
            // and no stale files from an earlier result survive.
            if (Directory.Exists(diskPath + "/output"))
                Directory.Delete(diskPath + "/output", true);

            var rootDir = Directory.CreateDirectory(diskPath + "/output");
            // cu.properties is written before the switch, so it is present for both output types
            // and ends up inside the archive.
            CreateCuProperties(result, rootPath, rootDir.FullName);

            // Only the two named values write anything further; any other OutputType value leaves
            // just cu.properties.
            switch (outputType)
            {
                case OutputType.RAW:
                    result.ToRaw(rootDir.FullName);
                    break;
                case OutputType.ARCHIVE:
                    result.ToArchive(rootDir.FullName);
                    break;
            }
        }

        /// <summary>
        /// Writes OLED data under diskPath/oled: icon images and their config go into aurus_bmp,
        /// the text image into aurus_txt, and each OLED table gets one aurus&lt;AddressHashCode&gt;
        /// directory. diskPath is doip/config here, matching OLED_INTERFACE_CONFIG_HOME,
        /// OLED_IMAGE_HOME and OLED_TEXT_HOME in cu.properties.
        /// </summary>
        private static void ToRaw(this SerializedOledResult oledResult, string diskPath)
        {
            var oledDirectory = Directory.CreateDirectory(diskPath + "/oled");
            var aurusBmpDirectory = Directory.CreateDirectory(diskPath + "/oled/aurus_bmp");
            var aurusTxtDirectory = Directory.CreateDirectory(diskPath + "/oled/aurus_txt");

            // Images
            for (var i = 1; i <= oledResult.IconsAsBmpBytes.Count; i++)
            {
                // Icon files are numbered from 1 while the list is indexed from 0. For example,
                // three icons at indexes 0, 1 and 2 give bmp1.img, bmp2.img and bmp3.img.
                File.WriteAllBytes(aurusBmpDirectory.FullName + "/bmp" + i + ".img", oledResult.IconsAsBmpBytes[i - 1]);
            }

            // Text
            File.WriteAllBytes(aurusTxtDirectory.FullName + "/txt.img", oledResult.TextAsImage);

            // Config
            File.WriteAllText(aurusBmpDirectory.FullName + "/bmp.cfg", oledResult.IconsConfigurationAsString);

            foreach (var oledTablesResult in oledResult.OledTablesResult)
            {
                // Tables with the same AddressHashCode land in the same directory, and a later
                // table's files replace an earlier table's files of the same name.
                var oledDockDirectory = Directory.CreateDirectory(oledDirectory.FullName + "/aurus" + oledTablesResult.AddressHashCode);
                File.WriteAllText(oledDockDirectory.FullName + "/aurus" + oledTablesResult.AddressHashCode + ".ini", oledTablesResult.OledTableAsNbtString);
                foreach (var page in oledTablesResult.Pages)
                {
                    // Each page key becomes part of the file name (key 2 gives page2.cfg), and the
                    // bytes are written unchanged.
                    File.WriteAllBytes(oledDockDirectory.FullName + "/page" + page.Key + ".cfg", page.Value);
                }

                // Unlike the icons, extra strings are numbered from 0 in enumeration order:
                // strings0.cfg, strings1.cfg and so on.
                var counter = 0;
                foreach (var extraString in oledTablesResult.ExtraStrings)
                {
                    File.WriteAllBytes(oledDockDirectory.FullName + "/strings" + counter + ".cfg", extraString);
                    counter++;
                }
            }
        }

        /// <summary>
        /// Writes one interface&lt;hash&gt; directory per DALI table under diskPath/dali, which is
        /// doip/config/dali as named by DALI_CONFIG_HOME. Each directory holds the binary table and
        /// its XML form.
        /// </summary>
        private static void ToRaw(this SerializedDaliResult daliResult, string diskPath)
        {
            var daliDirectory = Directory.CreateDirectory(diskPath + "/dali");
            foreach (var daliTableResult in daliResult.DaliTableResult)
            {
                // The directory name uses BusAddress.GetHashCode(). Two tables whose bus addresses
                // hash alike share a directory, and the later one overwrites dalitable.cfg and
                // dalitable.xml.
                var daliInterfaceDirectory = Directory.CreateDirectory(daliDirectory.FullName + "/interface" + daliTableResult.OutputInterface.BusAddress.GetHashCode());
                File.WriteAllBytes(daliInterfaceDirectory.FullName + "/dalitable.cfg", daliTableResult.SerializedTable.ToArray());
                File.WriteAllText(daliInterfaceDirectory.FullName + "/dalitable.xml", daliTableResult.SerializedTableAsXml);
            }
        }

        /// <summary>
        /// Creates an empty var/log/cyladex directory, the path LOGGING_HOME names under rootPath.
        /// It then writes the doip, api gateway and user manager files in that order.
        /// </summary>
        private static void ToRaw(this SerializedResult result, string diskPath)
        {
            Directory.CreateDirectory(diskPath + "/var/log/cyladex");
            result.WriteDoip(diskPath);
            result.WriteApiGateway(diskPath);
            result.WriteUserManager(diskPath);
        }

        /// <summary>
        /// Builds the doip branch: certificates from KeysResult, three ini files from the result's
        /// configuration strings, one ini per clock table, and the optional OLED and DALI trees
        /// under doip/config.
        /// </summary>
        private static void WriteDoip(this SerializedResult result, string diskPath)
        {
            var doipDirectory = Directory.CreateDirectory(diskPath + "/doip");
            var certificatesDirectory = Directory.CreateDirectory(doipDirectory.FullName + "/certificates");
            // KeysResult must not be null, because its ToRaw overload reads PrivateKeys. That
            // overload also creates the private and public subdirectories.
            result.KeysResult.ToRaw(certificatesDirectory.FullName);
            var configDirectory = Directory.CreateDirectory(doipDirectory.FullName + "/config");
            File.WriteAllText(configDirectory.FullName + "/config.ini", result.CentralUnitConfigurationAsString);
            File.WriteAllText(configDirectory.FullName + "/local.ini", result.DoipConfigurationAsString);
            File.WriteAllText(configDirectory.FullName + "/settings.ini", result.SettingsConfigurationAsString);

            var clocksDirectory = Directory.CreateDirectory(configDirectory.FullName + "/clocks");
            foreach (var clocks in result.ClockTableConfigurations)
            {
                // Each entry's Key becomes the file name and only Item1 of its value is written.
                // For example, key "main" gives clocks/main.ini.
                File.WriteAllText(clocksDirectory.FullName + "/" + clocks.Key + ".ini", clocks.Value.Item1);
            }

            // The OLED and DALI parts are optional; when they are null, their directories are
            // simply not created.
            if (result.OledResult != null)
            {
                result.OledResult.ToRaw(configDirectory.FullName);
            }

            if (result.DaliResult != null)
            {
                result.DaliResult.ToRaw(configDirectory.FullName);
            }
        }

        /// <summary>
        /// Builds the apigateway branch: an optional lics.ini, a freshly generated token key pair,
        /// two public keys copied from embedded resources, and one XML file per GUI configuration.
        /// </summary>
        private static void WriteApiGateway(this SerializedResult result, string diskPath)
        {
            var apigatewayDirectory = Directory.CreateDirectory(diskPath + "/apigateway");
            var gatewayConfigDirectory = Directory.CreateDirectory(apigatewayDirectory.FullName + "/config");
            // lics.ini is written only for a non-empty license string; a null or empty string
            // leaves the config directory without it.
            if (!string.IsNullOrEmpty(result.LicenseConfigurationAsString))
            {
                File.WriteAllText(gatewayConfigDirectory.FullName + "/lics.ini", result.LicenseConfigurationAsString);
            }

            var certificatesDirectory = Directory.CreateDirectory(apigatewayDirectory.FullName + "/certificates");
            var privateKeyDirectory = Directory.CreateDirectory(certificatesDirectory.FullName + "/private");
            var publicKeyDirectory = Directory.CreateDirectory(certificatesDirectory.FullName + "/public");

            // Each output gets a token signing key pair of its own (PKCS#8 private, X.509 public).
            using (var rsa = new RSACryptoServiceProvider(2048))
            {
                // ExportParameters(true) includes the private components. All fields are
                // big-endian byte arrays, which is what DerInteger expects.
                var key = rsa.ExportParameters(true);
                // This AlgorithmIdentifier is shared by both files. It is a SEQUENCE of an OBJECT
                // IDENTIFIER (tag 0x06) followed by an empty NULL (tag 0x05, encoded as 05 00).
                var algorithm = Der(0x30, Der(0x06, new byte[] { 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01 }), Der(0x05));
                // PKCS#8 PrivateKeyInfo: a SEQUENCE of version 0, the algorithm identifier, and an
                // OCTET STRING. The OCTET STRING wraps the PKCS#1 RSAPrivateKey SEQUENCE: version
                // 0, modulus, public exponent, private exponent, both primes, both CRT exponents
                // and the CRT coefficient, in the order that structure requires.
                File.WriteAllBytes(privateKeyDirectory.FullName + "/jwt_private_key_pkcs8.pem", ToPem("PRIVATE KEY", Der(0x30, DerInteger(new byte[] { 0 }), algorithm,
                    Der(0x04, Der(0x30, DerInteger(new byte[] { 0 }), DerInteger(key.Modulus), DerInteger(key.Exponent), DerInteger(key.D),
                        DerInteger(key.P), DerInteger(key.Q), DerInteger(key.DP), DerInteger(key.DQ), DerInteger(key.InverseQ))))));
                // SubjectPublicKeyInfo: the algorithm identifier plus a BIT STRING whose first
                // byte, 0, counts the unused bits, followed by the SEQUENCE of modulus and
                // exponent. It pairs with the private key above because both come from the same
                // parameters.
                File.WriteAllBytes(publicKeyDirectory.FullName + "/jwt_public_key.pem", ToPem("PUBLIC KEY", Der(0x30, algorithm,
                    Der(0x03, new byte[] { 0 }, Der(0x30, DerInteger(key.Modulus), DerInteger(key.Exponent))))));
            }
            // The license and client public keys are copied byte for byte from the assembly
            // resources, so they are the same in every output.
            File.WriteAllBytes(publicKeyDirectory.FullName + "/license_public_key.pem", Resources.license_public_key);
            File.WriteAllBytes(
                Directory.CreateDirectory(publicKeyDirectory.FullName + "/clients").FullName + "/open_doip_public_key.pem",
                Resources.open_doip_public_key);


            var interfacesDirectory = Directory.CreateDirectory(gatewayConfigDirectory.FullName + "/interfaces");
            // Without GUI configurations, the interfaces directory stays empty.
            if (result.GuiConfigurations != null)
            {
                foreach (var guiConfig in result.GuiConfigurations.GuiConfigurationResult)
                {
                    // Each configuration goes to interfaces/interface<Addres hash>/<Name>.xml,
                    // with Name used unchanged as a file name. Entries with the same address hash
                    // and the same name overwrite each other.
                    File.WriteAllText(Directory.CreateDirectory(interfacesDirectory.FullName + "/interface" + guiConfig.Addres.GetHashCode()).FullName + "/" + guiConfig.Name + ".xml",
                        guiConfig.ConfigAsString);
                }
            }
        }

        /// <summary>
        /// Encodes one DER TLV: the tag byte, the length, then all parts concatenated. Passing no
        /// parts gives a zero-length value, as used for NULL.
        /// </summary>
        private static byte[] Der(byte tag, params byte[][] parts)
        {
            var body = parts.SelectMany(x => x).ToArray();
            // Short form below 128 bytes, otherwise 0x81 plus one byte below 256, otherwise 0x82
            // plus two bytes, covering lengths up to 65535. Example: a 300-byte body gets the
            // length bytes 82 01 2C.
            var length = body.Length < 0x80 ? new[] { (byte)body.Length }
                : body.Length < 0x100 ? new byte[] { 0x81, (byte)body.Length }
                : new byte[] { 0x82, (byte)(body.Length >> 8), (byte)body.Length };
            return new[] { tag }.Concat(length).Concat(body).ToArray();
        }

        /// <summary>
        /// Encodes an unsigned big-endian value as a DER INTEGER. Leading zero bytes are dropped
        /// but at least one byte is kept, and 0x00 is put back in front when the top bit is set so
        /// the value is not read as negative.
        /// </summary>
        private static byte[] DerInteger(byte[] value)
        {
            var start = 0;
            while (start < value.Length - 1 && value[start] == 0) start++;
            var body = value.Skip(start).ToArray();
            // Examples: {0} gives 02 01 00, and the exponent {01 00 01} gives 02 03 01 00 01. A
            // 256-byte modulus starting with 0xC3 gets a 0x00 prefix, making a 257-byte body with
            // the header 02 82 01 01.
            return body[0] >= 0x80 ? Der(0x02, new byte[] { 0 }, body) : Der(0x02, body);
        }

        /// <summary>
        /// Wraps DER bytes as PEM: a BEGIN line, the Base64 text split into 64-character lines, and
        /// an END line. Every line ends with LF, and the result is returned as ASCII bytes.
        /// </summary>
        private static byte[] ToPem(string label, byte[] der)
        {
            // Example: 1200 DER bytes give 1600 Base64 characters, written as 25 lines of 64.
            var base64 = Convert.ToBase64String(der);
            var pem = new StringBuilder("-----BEGIN " + label + "-----\n");
            for (var i = 0; i < base64.Length; i += 64)
                pem.Append(base64, i, Math.Min(64, base64.Length - i)).Append('\n');
            return Encoding.ASCII.GetBytes(pem.Append("-----END " + label + "-----\n").ToString());
        }

        /// <summary>
        /// Writes up to three ini files under usermanagement/config, each only when its string is
        /// non-empty. The file names match those listed in cu.properties.
        /// </summary>
        private static void WriteUserManager(this SerializedResult result, string diskPath)
        {
            var usermanagementDirectory = Directory.CreateDirectory(diskPath + "/usermanagement");
            var userConfigDirectory = Directory.CreateDirectory(usermanagementDirectory.FullName + "/config");

            // PermissionsTableConfiguration and UserTableConfiguration are dereferenced directly,
            // so both objects must be non-null even when their strings are empty.
            if (!string.IsNullOrEmpty(result.PermissionsTableConfiguration.ConfigAsString))
            {
                File.WriteAllText(userConfigDirectory.FullName + "/permissions.ini", result.PermissionsTableConfiguration.ConfigAsString);
            }

            if (!string.IsNullOrEmpty(result.UserTableSettingsAsString))
            {
                File.WriteAllText(userConfigDirectory.FullName + "/settings.ini", result.UserTableSettingsAsString);
            }

            if (!string.IsNullOrEmpty(result.UserTableConfiguration.ConfigAsString))
            {
                File.WriteAllText(userConfigDirectory.FullName + "/usertable.ini", result.UserTableConfiguration.ConfigAsString);
            }
        }

        /// <summary>
        /// Writes the central-unit keys into the private and public subdirectories of diskPath,
        /// which WriteDoip sets to doip/certificates. Entries with a null value are skipped; the
        /// rest are written as given.
        /// </summary>
        private static void ToRaw(this SerializedCentralUnitKeysResult keys, string diskPath)
        {
            var privateBaseDirectory = Directory.CreateDirectory(diskPath + "/private");
            foreach (var key in keys.PrivateKeys.Where(x => x.Value != null))
            {
                // For key "abc" this writes private/abc_private_key_pkcs8.pem; the public loop
                // below writes public/abc_public_key.pem.
                File.WriteAllBytes(privateBaseDirectory.FullName + "/" + key.Key + "_private_key_pkcs8.pem", key.Value);
            }

            var publicBaseDirectory = Directory.CreateDirectory(diskPath + "/public");
            foreach (var key in keys.PublicKeys.Where(x => x.Value != null))
            {
                File.WriteAllBytes(publicBaseDirectory.FullName + "/" + key.Key + "_public_key.pem", key.Value);
            }
        }
    }
}
