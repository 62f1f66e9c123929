using be.cyladex.communication.Interfaces.Projectparts.Attributes;

namespace be.cyladex.communication.Interfaces.Projectparts
{
    /// <summary>
    /// The members have no explicit values, so inserting one in the middle changes the numbers of
    /// all the ones after it.
    /// </summary>
    public enum DoipProjectPartType
    {
        Undifined,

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

        CentralUnitCertficates,

        ClockTableConfig,

        PermissionsConfig,

        /// <summary>
        /// Only the last three members carry TdsNumber attributes.
        /// </summary>
        [TdsNumber("12070")]
        OpusConfig,

        [TdsNumber("16120")]
        VoiceConfig,

        /// <summary>
        /// The attribute can repeat, so GuiConfig is tied to four numbers.
        /// </summary>
        [TdsNumber("15101")]
        [TdsNumber("15102")]
        [TdsNumber("15105")]
        [TdsNumber("15132")]
        GuiConfig
    }
}
