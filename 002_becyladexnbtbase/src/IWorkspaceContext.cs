/*
 * Defines the workspace contract, which ties together the active central unit, the connection
 * mode, cloud and credential services, repositories and log streams. The file also holds the flag
 * enum that selects which artifacts a transmission sends. Observable properties push approval
 * requests, prompt messages, user-interaction events and per-unit connection status to
 * subscribers. Connect and Disconnect each come in two overloads, one that targets a single
 * central unit by number and one that does not. TransmitToCentralUnit takes a Task for backup
 * writing, which has the same type that WriteBackupAsync returns. The context is IDisposable and
 * exposes IsDisposed, so holders can check it before use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase
{
	public interface IWorkspaceContext : INotifyPropertyChanged, IDisposable, be.cyladex.nbtbase.interfaces.ILogProvider
	{
		IObservable<be.cyladex.connection.Query.IRequestApproval> RequestApprovals { get; }

		IObservable<be.cyladex.connection.Message.IPromptMessage> PromptMessages { get; }

		IObservable<object> UserInteractionStream { get; }

		/// <summary>
		/// Each notification pairs a central unit with its new connection status, so one stream
		/// carries updates for every unit.
		/// </summary>
		IObservable<Tuple<CentralUnit, be.cyladex.connection.ConnectionStatus>> CentralUnitConnectionStatusUpdates { get; }

		CentralUnit ActiveCentralUnit { get; set; }

		string CustomPassword { get; set; }

		bool MakeCredentialsPresistant { get; set; }

		bool IsCloudBackendAvailable { get; }

		be.cyladex.cloud.CloudAvailabilityReasons CloudAvailabilityReason { get; }

		int TdsNumber { get; }

		bool IsDisposed { get; }

		be.cyladex.communication.ConnectionMode ConnectionMode { get; }

		IProsoftDoipTableManager DoipTableManager { get; }

		be.cyladex.cloud.Interfaces.ICredentialManager CredentialManager { get; }

		be.cyladex.prosoft.Interfaces.ICredentialStore CredentialStore { get; }

		be.cyladex.cloud.Interfaces.ICloudServices CloudService { get; }

		be.cyladex.nbtfile.interfaces.IIconConfigurationsRepository IconConfigurationRepository { get; }

		be.cyladex.cloud.Models.InstallationInfo Installation { get; set; }

		IInstallationsRepository InstallationRepository { get; }

		be.cyladex.connection.Interfaces.IRegisterAmqpService RegisterAmqpService { get; }

		IServiceSubscriptionRepository ServiceSubscriptionRepository { get; }

		ISshRelayServerRepository SshRelayServerRepository { get; }

		be.cyladex.communication.Interfaces.ISshTunnelService SshTunnelService { get; }

		be.cyladex.nbtbase.interfaces.ITranslationResourceService TranslationResourceService { get; }

		int LogHistoryInDays { get; set; }

		be.cyladex.cloud.Interfaces.ICloudAvailabilityService CloudAvailabilityService { get; }

		be.cyladex.nbtbase.interfaces.IWorkFolderService WorkFolderService { get; }

		void AddLogStream(IObservable<LogEntry> logStream);

		/// <summary>
		/// This overload targets one central unit by number and reports CommunicationState
		/// progress; the other overload takes only start options.
		/// </summary>
		Task Connect(byte centalUnitNumber, IProgress<be.cyladex.communication.CommunicationState> processReport, params KeyValuePair<string, object>[] startOptions);

		Task Connect(params KeyValuePair<string, object>[] startOptions);

		Task Disconnect(byte centalUnitNumber);

		Task Disconnect();

		void CleanWorkspace();

		/// <summary>
		/// validCentralUnits defaults to null and startSequencer defaults to true, so a caller that
		/// passes only the mode gets both defaults.
		/// </summary>
		void ChangeConnectionMode(be.cyladex.communication.ConnectionMode connectionMode, List<int> validCentralUnits = null, bool startSequencer = true);

		be.cyladex.connection.Interfaces.ICentraleConnectionManager GetCentralConnectionService(string serialNumber);

		IList<be.cyladex.connection.Interfaces.ICentraleConnectionManager> GetCentralConnectionServices();

		Version GetPackedApplicationVersion(int tdsNubmer);

		Version GetPackedFirmwareVersion();

		Version GetPackedTunnelVersion();

		IList<be.cyladex.connection.Interfaces.ICentraleConnectionManager> GetCentralUnitConnectionServices();

		void SetNewDoipTable(DoipTable doiptable);

		/// <summary>
		/// The result pairs the serializer outcome with the FileInfo of the written file; the
		/// caller supplies progress reporting and cancellation.
		/// </summary>
		Task<Tuple<be.cyladex.NbtSerializers.SerializedResult, FileInfo>> SaveCurrentProjectToFile(string fileName, IProgress<be.cyladex.nbtbase.interfaces.ProgressInfo> progressInfo, CancellationToken cancelToken);

		Task<DoipTable> RecieveFromCentralUnit(be.cyladex.connection.Interfaces.ICentraleConnectionManager connection, IProgress<be.cyladex.communication.Interfaces.ReceiveReport> progressInfo);

		Task WriteBackupAsync(string serialNumber);

		Task<ComErrorReport> TransmitToCentralUnit(be.cyladex.connection.Interfaces.ICentraleConnectionManager connection, TransmitArtifacts transmitArtifacts, IProgress<be.cyladex.communication.Interfaces.TransmitReport> progress, string projectName, Task writingToBackup);

		void WriteLog(LogEntry logEntry);

		Task<Tuple<string, byte[]>> GetLogs(be.cyladex.connection.Interfaces.ICentraleConnectionManager connection, string logfileName);

		/// <summary>
		/// The result is a tuple of a string, the raw bytes and a list of strings; progressReporter
		/// is optional and defaults to null.
		/// </summary>
		Task<Tuple<string, byte[], IList<string>>> GetLogsForDaysAndDump(be.cyladex.connection.Interfaces.ICentraleConnectionManager connection, string logfileName, DateTime[] days, IProgress<string> progressReporter = null);

		Task<DoipTable> TableFromFile(string filename, CancellationToken cancellationToken);
	}

	/// <summary>
	/// These are bit flags combined with |, so DoipConfig | Firmware is 2 + 16 = 18, and None (0)
	/// selects nothing. No member uses the value 1.
	/// </summary>
	[Flags]
	public enum TransmitArtifacts
	{
		None = 0,
		DoipConfig = 2,
		ScreenConfig = 4,
		Application = 8,
		Firmware = 16,
		Tunnel = 32,
		M4 = 64,
	}
}
