namespace be.cyladex.nbtbase.classes
{
    /// <summary>
    /// Outcome of each step of one transmit to a central unit. A step left at 0 was not asked
    /// for; Constants.IGNORED marks a step asked for but not finished, Constants.SUCCES one that
    /// finished.
    /// </summary>
    public class ComErrorReport
    {
        public int StartUpError { get; set; }
        public int BackupNbtFile { get; set; }
        public int DownloadError { get; set; }
        public int WriteFileError { get; set; }
        public int UpdateTimeZone { get; set; }
        public int UpdateSsdpDefinitions { get; set; }
        public int UpdateM4UpgradeError { get; set; }
        public int TransmitApplicationUpgradeError { get; set; }
        public int InstallApplicationUpgradeError { get; set; }
        public int TransmitFirmwareUpgradeError { get; set; }
        public int InstallFirmwareUpgradeError { get; set; }
        public int TransmitTunnelUpgradeError { get; set; }
        public int InstallTunnelUpgradeError { get; set; }
    }
}
