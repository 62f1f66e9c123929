/*
 * Names the steps of sending packages and tables to a central unit and of related maintenance, for
 * progress display. Each of the 33 members carries a ResourceLocation attribute with the same two
 * resource names and a third string equal to the member name, except for UpgradeM4. Values are
 * implicit, from 0 for WrittingBackup up to 32 for StartReadingTabels, so inserting a member
 * renumbers all later ones.
 */
namespace be.cyladex.communication.Interfaces
{
    using nbtbase.Attributes;

    public enum TransmitPart
    {
        /// <summary>
        /// WrittingBackup keeps the same spelling in the member and in its third string; renaming
        /// only one side ends that match.
        /// </summary>
        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "WrittingBackup")]
        WrittingBackup,

        /// <summary>
        /// StoppingApplication and UpdatingSsdpDefinitions are single steps with no firmware,
        /// tunnel or application variants.
        /// </summary>
        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "StoppingApplication")]
        StoppingApplication,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "UpdatingSsdpDefinitions")]
        UpdatingSsdpDefinitions,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "UpdatingTimeZone")]
        UpdatingTimeZone,

        /// <summary>
        /// The Uninstalling, Upload, Upload Progress, Validating and Installing groups each come in
        /// firmware, tunnel and application variants, in that order, matching the three packages
        /// ICentralUnitService installs.
        /// </summary>
        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "UninstallingPreviousFirmware")]
        UninstallingPreviousFirmware,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "UninstallingPreviousTunnel")]
        UninstallingPreviousTunnel,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "UninstallingPreviousApplication")]
        UninstallingPreviousApplication,

        /// <summary>
        /// The plain Upload steps are 7 to 9, and their Progress counterparts, 10 to 12, have
        /// separate keys.
        /// </summary>
        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "UploadFirmwareFile")]
        UploadFirmwareFile,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "UploadTunnelFile")]
        UploadTunnelFile,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "UploadApplicationFile")]
        UploadApplicationFile,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "UploadFirmwareFileProgress")]
        UploadFirmwareFileProgress,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "UploadTunnelFileProgress")]
        UploadTunnelFileProgress,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "UploadApplicationFileProgress")]
        UploadApplicationFileProgress,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "ValidatingFirmwareFile")]
        ValidatingFirmwareFile,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "ValidatingTunnelFile")]
        ValidatingTunnelFile,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "ValidatingApplicationFile")]
        ValidatingApplicationFile,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "InstallingFirmwareFile")]
        InstallingFirmwareFile,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "InstallingTunnelFile")]
        InstallingTunnelFile,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "InstallingApplicationFile")]
        InstallingApplicationFile,

        /// <summary>
        /// Here the member is UpgradeM4 while its third string is UpgradingM4; UpgradeM4Async
        /// reports progress as TransmitReport.
        /// </summary>
        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "UpgradingM4")]
        UpgradeM4,

        /// <summary>
        /// The Removing steps list tunnel first, so RemovingTunnelFile is 20 and
        /// RemovingFirmwareFile is 21.
        /// </summary>
        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "RemovingTunnelFile")]
        RemovingTunnelFile,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "RemovingFirmwareFile")]
        RemovingFirmwareFile,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "RemovingApplicationFile")]
        RemovingApplicationFile,

        /// <summary>
        /// UploadingDoipTables and UploadingDoipFile, 23 and 24, concern Doip configuration rather
        /// than the three packages.
        /// </summary>
        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "UploadingDoipTables")]
        UploadingDoipTables,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "UploadingDoipFile")]
        UploadingDoipFile,

        /// <summary>
        /// These steps share their subjects with the interface's GetProjectEnvironment,
        /// RefreshOptionalServicesAsync, RefreshLicenseExpiryTimerAsync, RebootAsync,
        /// RestartDoipAsync and ReloadAsync.
        /// </summary>
        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "RetrievingProjectEnvironment")]
        RetrievingProjectEnvironment,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "RefreshingOptionals")]
        RefreshingOptionals,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "RefreshingLicenseExpiryTimer")]
        RefreshingLicenseExpiryTimer,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "Reboot")]
        Reboot,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "RestartDoip")]
        RestartDoip,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "ReloadDoip")]
        ReloadDoip,

        /// <summary>
        /// DoneReading, at 31, is declared before StartReadingTabels, at 32, so numeric order is
        /// not reading order.
        /// </summary>
        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "DoneReading")]
        DoneReading,

        /// <summary>
        /// The comma after the last member is allowed by C# and adds nothing.
        /// </summary>
        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.TransmitPart", "StartReadingTabels")]
        StartReadingTabels,

    }
}
