/*
 * Identifies the kinds of Doip project part and serves as the key of the part and
 * configuration-name maps passed to the central unit service. The upper block declares the
 * distinct parts with implicit values from 0. The lower block only gives further names to those
 * values, so Enum.Parse of an alias yields the same value and any alias reaches the same map
 * entry. Because aliased values share a number, ToString on one may return any of its names. Some
 * parts also carry TdsNumber attributes.
 */
using be.cyladex.communication.Interfaces.Projectparts.Attributes;

namespace be.cyladex.communication.Interfaces.Projectparts
{
    public enum DoipProjectPartType
    {
        /// <summary>
        /// Undifined is 0, the value of an unset field, and has no alias.
        /// </summary>
        Undifined,

        /// <summary>
        /// Values are implicit, so inserting a member anywhere in this upper block renumbers every
        /// later part and shifts the alias values with them.
        /// </summary>
        CentralUnitConfig,

        DoipConfig,

        SettingsConfig,

        LicenseConfig,

        ApiGatewayConfig,

        IrdbConfig,

        InfoConfig,

        OledBmp,

        OledTxt,

        OledInterface,

        OledIconLibrary,

        TftInterface,

        PentusInterface,

        TempInterface,

        DaliInterface,

        IrCookieInterface,

        BoseConfig,

        SonosConfig,

        LinkplayConfig,

        NuvoConfig,

        HeosConfig,

        CoolmasterConfig,

        CPConfig,

        ConfigurationMetaData,

        UserTableConfig,

        UserTableSettings,

        ApiGatewaySettings,

        PublicCertificates,

        /// <summary>
        /// Apart from Undifined, CentralUnitCertficates is the only part with no alias below.
        /// </summary>
        CentralUnitCertficates,

        ClockTableConfig,

        PermissionsConfig,

        /// <summary>
        /// Only OpusConfig, VoiceConfig and GuiConfig carry TdsNumber attributes.
        /// </summary>
        [TdsNumber("12070")]
        OpusConfig,

        [TdsNumber("16120")]
        VoiceConfig,

        /// <summary>
        /// Repeating TdsNumber requires AllowMultiple on its attribute; this one part thus maps to
        /// four TDS numbers.
        /// </summary>
        [TdsNumber("15101")]
        [TdsNumber("15102")]
        [TdsNumber("15105")]
        [TdsNumber("15132")]
        GuiConfig,

        // Other names callers use for the parts above (same value, so the same table entry).
        Doip = DoipConfig,
        Doip_Master_Configuration = DoipConfig,
        CentralUnit = CentralUnitConfig,
        Central_Unit_Settings = CentralUnitConfig,
        Settings = SettingsConfig,
        Settings_Variables = SettingsConfig,
        License = LicenseConfig,
        License_Variables = LicenseConfig,
        Gateway = ApiGatewayConfig,
        /// <summary>
        /// Central_Unit_Discovery_Settings is ApiGatewayConfig, while Gateway_Discovery_Settings
        /// below is ApiGatewaySettings.
        /// </summary>
        Central_Unit_Discovery_Settings = ApiGatewayConfig,
        GatewaySettings = ApiGatewaySettings,
        Gateway_Discovery_Settings = ApiGatewaySettings,
        Infrared = IrdbConfig,
        IR_Discovery_Settings = IrdbConfig,
        Project = InfoConfig,
        ProjectInoConfiguration = InfoConfig,
        Project_Ino = InfoConfig,
        Oled_Bmps = OledBmp,
        Oled_Display_As_Image = OledTxt,
        Oled = OledInterface,
        Oled_Tables = OledInterface,
        OledIcon = OledIconLibrary,
        Tft = TftInterface,
        Screen_Tables = TftInterface,
        Pentus = PentusInterface,
        Pentus_Configuration = PentusInterface,
        Aurus_Configurations = TempInterface,
        Dali = DaliInterface,
        Dali_Configuration = DaliInterface,
        Hk3_Configuration = IrCookieInterface,
        Bose = BoseConfig,
        BOSE_Configuration = BoseConfig,
        Sonos = SonosConfig,
        Sonos_Configuration = SonosConfig,
        Linkplay = LinkplayConfig,
        Linkplay_Configuration = LinkplayConfig,
        Nuvo = NuvoConfig,
        Nuvo_Configuration = NuvoConfig,
        Heos = HeosConfig,
        Heos_Configuration = HeosConfig,
        Coolmaster = CoolmasterConfig,
        CoolMasterNetConfig = CoolmasterConfig,
        Aircoid_Configuration = CoolmasterConfig,
        CP8 = CPConfig,
        CtpCdc200 = CPConfig,
        Control_Panel_Configuration = CPConfig,
        Definition = ConfigurationMetaData,
        UserTable = UserTableConfig,
        /// <summary>
        /// User_Table_Settings is UserTableConfig; UserTableSettings is reached through
        /// Uart_Discovery_Settings.
        /// </summary>
        User_Table_Settings = UserTableConfig,
        Uart_Discovery_Settings = UserTableSettings,
        Public_Key = PublicCertificates,
        Clock = ClockTableConfig,
        Clock_Configuration = ClockTableConfig,
        PermissionTable = PermissionsConfig,
        /// <summary>
        /// GateWay_Table_Settings is PermissionsConfig, not ApiGatewaySettings.
        /// </summary>
        GateWay_Table_Settings = PermissionsConfig,
        Opus = OpusConfig,
        Opus_Configuration = OpusConfig,
        Voice = VoiceConfig,
        Voice_Configuration = VoiceConfig,
        Gui = GuiConfig,
        GUI_Configuration = GuiConfig
    }
}
