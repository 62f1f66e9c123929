/*
 * Contract for working with a central unit: querying its versions, identifiers, environment, logs
 * and time zone, installing or upgrading its software packages, moving Doip configuration parts
 * and certificates to and from it, and stopping, restarting, rebooting or resetting it. Many
 * queries come as a blocking method and an Async twin with the same result type. It also raises
 * property-change notifications, exposes a settable CentalUnitState, acts as an ILogProvider and
 * is disposable.
 */
using be.cyladex.communication.Interfaces.Projectparts;
using be.cyladex.nbtbase.interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace be.cyladex.communication.Interfaces
{
    public interface ICentralUnitService : IDisposable, ILogProvider, INotifyPropertyChanged
    {
        /// <summary>
        /// The trailing DateTime values choose which logs to fetch; progress is optional and
        /// receives text updates.
        /// </summary>
        Task<LogFilesParts> GetLogs(string logfile, IDictionary<string, string> environment, IProgress<string> progress = null, params DateTime[] logs);

        Task<List<Tuple<string, double>>> ListAvailableLogs(IDictionary<string, string> environment);

        /// <summary>
        /// Each Install method takes a callback that yields the package Version and file, so the
        /// package is resolved only when the callback runs, and each reports TransmitReport
        /// progress.
        /// </summary>
        Task<Version> InstallDoipApplicationAsync(Func<Tuple<Version, FileInfo>> applicationFileProvider, IProgress<TransmitReport> progress);

        Task<Version> InstallInterfaceFirmwareAsync(Func<Tuple<Version, FileInfo>> firmwareRpm, IProgress<TransmitReport> progress);

        Task<Version> InstallTunnelAsync(Func<Tuple<Version, FileInfo>> tunnelRpm, IProgress<TransmitReport> progress);

        Task<Version> UpgradeM4Async(IProgress<TransmitReport> progress);

        Task ClearBackupRamAsync();

        string GetCheckSum(string fulFileName);

        Task CleanChartsAsync(IList<string> charts);

        Task DeleteChartAsync(string chartName);

        Task SetTimeZoneAsync(string timezone);

        Task<string> GetTimeZoneAsync();

        Task<string> GetCheckSumAsync(string fulFileName);

        Version GetDoipApplicationVersionNumber();

        Task<Version> GetDoipApplicationVersionNumberAsync();

        Task<int> GetConnectionCheckingResultAsync(IProgress<string> progressReporter);

        CentalUnitServiceState CentalUnitState { get; set; }

        Task<Guid> GetDoipIdentifierAsync();

        Guid GetDoipIdentifier();

        Task<string> GetLogLevelAsync();

        /// <summary>
        /// Both maps are keyed by DoipProjectPartType, so an alias such as Doip finds the
        /// DoipConfig entry.
        /// </summary>
        byte[] GetConfigFileFromCentral(DoipProjectPartType doipProjectPart, IDictionary<DoipProjectPartType, string> projectParts, IDictionary<DoipProjectPartType, string> configurationName);

        Task<byte[]> GetPublicCertificateFromCentralAsync(IDictionary<DoipProjectPartType, string> configurationPaths, string publicCertificateName);

        /// <summary>
        /// Returns groups of name and content pairs, the shape that
        /// PartialConfigurationDownloadException keeps for a partial download.
        /// </summary>
        List<List<Tuple<string, byte[]>>> GetConfigFilesFromCentral(DoipProjectPartType projectType, IDictionary<DoipProjectPartType, string> projectParts, IDictionary<DoipProjectPartType, string> configurationName);

        IDictionary<string, string> GetProjectEnvironment();

        Task<IDictionary<string, string>> GetProjectEnvironmentAsync();

        Version GetFirmwareVersionNumber();

        Task<Version> GetFirmwareVersionNumberAsync();

        Task<List<string>> GetChatsAsync();

        Task<Version> GetTunnelVersionNumberAsync();

        Task<Tuple<Version,Version>> GetM4VersionNumbersAsync();

        string GetMacAddress();

        Task<string> GetMacAddressAsync();

        Task<int> GetBuildNumberAsync();

        Task<string> GetSerialNumberAsync();

        Task UpdateCUNameAsync(string name);

        Task ReloadAsync(IDictionary<string, string> environment);

        string GetSerialNumber();

        int GetTdsType();

        Task<int> GetTdsTypeAsync();

        Task<bool> IsG2SoftwareActiveAsync();

        Task<byte[]> GenerateDoipCertificatesAsync(IDictionary<DoipProjectPartType, string> configurationPaths, string publicCertificateName);

        Task RecoverRpmDbAsync();

        Task RebuildRpmDbAsync();

        /// <summary>
        /// services is optional and may be left null.
        /// </summary>
        void RestartDoip(string[] services = null);

        Task RestartDoipAsync(string[] services = null);

        void Reboot();

        Task RebootAsync();

        void StopDoip();

        Task StopDoipAsync();

        /// <summary>
        /// cancel defaults to no cancellation, and the watchdog handle comes back as an IDisposable
        /// for the caller to dispose.
        /// </summary>
        Task<IDisposable> StartWatchDogAsync(int timeoutInSeconds, CancellationToken cancel = default);

        Task StartFactoryReset(string ipAddress, bool viaProsoft);

        Task RefreshOptionalServicesAsync();

        Task RefreshLicenseExpiryTimerAsync();

        /// <summary>
        /// The parts to upload come as params; progress reports IProjectPart values, and the two
        /// maps are keyed as in GetConfigFileFromCentral.
        /// </summary>
        Task UploadDoipConfigAsync(IDictionary<DoipProjectPartType, string> projectParts, IDictionary<DoipProjectPartType, string> configurationName, IProgress<IProjectPart> progress, params IProjectPart[] doipProjectParts);

        Task OverruleLogLevel(OverruleLogLevel loglevel);

        Task<DateTime> GetCentralUnitOsVersionDateAsync();

        Task<bool> IsTftpConnectionCheckerPresent();

        Task UploadTftpConnectionCheckerToTmpFolder();
    }
}
