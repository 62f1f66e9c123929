/*
 * Keeps one two-way gRPC call to the connection service open. Incoming messages are sorted by kind
 * into the subjects passed to the constructor, and outgoing commands all pass through one shared
 * subject. ConnectAsync must run first. It opens the call with authorization metadata and wires
 * the ping trigger and _toServerStream into the request stream, so commands sent before then have
 * no subscriber and are lost. Responses are read only once the returned pong observable is
 * subscribed. Interface configuration files arrive as chunks grouped by address and are rebuilt
 * into one ChangedFileInfo per group. Cloud-state updates may be held back until the gateway
 * status is RUNNING.
 */
namespace Cyladex.Doip.Connection.Core.Services.Grpc;

using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using global::Grpc.Core;
using Google.Protobuf;
using System.Reactive.Subjects;

using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Extensions;
using VersionInfo = be.cyladex.g3.proto.endpoints.VersionInfo;

internal class ConnectionClientService : ServiceBase, ITdsConnection, IConnection
{
	private readonly ConnectionService.ConnectionServiceClient _connectionServiceClient;

	/// <summary>
	/// Holds the outgoing subscriptions of the latest call; each ConnectAsync disposes and replaces
	/// it.
	/// </summary>
	private IDisposable connnectionSubscription = Disposable.Empty;

	/// <summary>
	/// Every send method pushes into this one subject; while connected, its subscriber writes each
	/// item to the current request stream.
	/// </summary>
	private Subject<ToDoipCommandRequests> _toServerStream = new();

	private SubjectBase<UpgradeCommand> _upgradeRequestStream;
	private SubjectBase<ShowMessageCommand> _messagesToShowStream;
	private SubjectBase<LicenseReport> _licenseReportStream;
	private SubjectBase<SetDisplayCommand> _setScreenStateStream;
	private SubjectBase<ShowCameraCommand> _showCameraStream;
	private SubjectBase<CloudState> _cloudStatusStream;
	private SubjectBase<ShowCameraAndRecordCommand> _showCameraAndRecordStream;
	private SubjectBase<ChangedFileInfo> _interfaceConfigurationChangedStream;

	private IObservable<ApiGatewayStatus> _status;
	/// <summary>
	/// The pending, held-back cloud-state publication, if any; disposing it cancels that
	/// publication.
	/// </summary>
	private IDisposable _delay = Disposable.Empty;


	public ConnectionClientService(
		Func<ChannelBase> channelSupplier,
		Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
		SubjectBase<UpgradeCommand> upgradeRequestStream,
		SubjectBase<ShowMessageCommand> messagesToShowStream,
		SubjectBase<LicenseReport> licenseReportStream,
		SubjectBase<SetDisplayCommand> setScreenStateStream,
		SubjectBase<ShowCameraCommand> showCameraStream,
		SubjectBase<ShowCameraAndRecordCommand> showCameraAndRecordStream,
		SubjectBase<ChangedFileInfo> interfaceConfigurationChangedStream,
		SubjectBase<CloudState> cloudStatusStream,
		IObservable<ApiGatewayStatus> status,
		Func<RetryPolicy> retryPolicy) : base(tokenSupplier, retryPolicy)
	{
		_connectionServiceClient = new ConnectionService.ConnectionServiceClient(channelSupplier());

		_upgradeRequestStream = upgradeRequestStream;
		_messagesToShowStream = messagesToShowStream;
		_licenseReportStream = licenseReportStream;
		_setScreenStateStream = setScreenStateStream;
		_showCameraStream = showCameraStream;
		_cloudStatusStream = cloudStatusStream;
		_showCameraAndRecordStream = showCameraAndRecordStream;
		_interfaceConfigurationChangedStream = interfaceConfigurationChangedStream;

		_status = status;
	}

	public async Task<IObservable<PongResultReport>> ConnectAsync(Subject<bool> pingRequest, CancellationToken cancel)
	{
		var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier, cancel);
		var connection = _connectionServiceClient.Connection(metaData);

		// Unhooks the previous call's writer and ping mapping, so later commands reach only the
		// new request stream. The previous call object itself is not disposed here.
		this.connnectionSubscription.Dispose();

		var tempSubscriptions = new CompositeDisposable();

		// Each bool on pingRequest becomes a Ping command on the shared outgoing subject. An error
		// or completion of pingRequest disposes this call.
		tempSubscriptions.Add(
			pingRequest
			.Select(
				x =>
					new ToDoipCommandRequests
					{
						Ping = new PingCommand
						{
							TriggerPingMessage = x,
						},
					})
				.Subscribe(
					x => _toServerStream.OnNext(x),
					x => TryDisposeDuplexStream(connection),
					() => TryDisposeDuplexStream(connection)));

		// Synchronize serializes items pushed from different threads into the handler. Write
		// exceptions are caught so that a failed write, such as one after the call ended, escapes
		// the handler as nothing.
		tempSubscriptions.Add(_toServerStream
			.Synchronize()
			.Subscribe(async x =>
			{
				try
				{
					await connection.RequestStream.WriteAsync(x);
				}
				catch (Exception)
				{
				}
			}));

		this.connnectionSubscription = tempSubscriptions;

		// Publish shares one read loop over the response stream among all the filters below; the
		// call is read once, not once per subscriber. It is connected once the caller watches the
		// pongs (below), so the pong configuration the unit sends at once is not read unseen.
		var connectObservable = connection
			.AsObservable()
			.Publish();

		// The only subscriber with an error handler. A response-stream error is forwarded to
		// pingRequest, which fires the error handler above and disposes the call; the subject is
		// then disposed.
		connectObservable
			.Where(x => x.MessageCase == FromDoipCommandRequest.MessageOneofCase.StartUpgrade)
			.Subscribe(x => _upgradeRequestStream.OnNext(x.StartUpgrade), x =>
			{
				pingRequest.OnError(x);
				pingRequest.Dispose();
			});

		connectObservable
			.Where(x => x.MessageCase == FromDoipCommandRequest.MessageOneofCase.SetDisplay)
			.Subscribe(x => _setScreenStateStream.OnNext(x.SetDisplay));

		connectObservable
			.Where(x => x.MessageCase == FromDoipCommandRequest.MessageOneofCase.ShowAndRecord)
			.Subscribe(x => _showCameraAndRecordStream.OnNext(x.ShowAndRecord));

		connectObservable
			.Where(x => x.MessageCase == FromDoipCommandRequest.MessageOneofCase.ShowCamera)
			.Subscribe(x => _showCameraStream.OnNext(x.ShowCamera));

		connectObservable
			.Where(x => x.MessageCase == FromDoipCommandRequest.MessageOneofCase.ShowMessage)
			.Subscribe(x => _messagesToShowStream.OnNext(x.ShowMessage));

		connectObservable
			.Where(x => x.MessageCase == FromDoipCommandRequest.MessageOneofCase.MyLicense)
			.Subscribe(x => _licenseReportStream.OnNext(x.MyLicense));

		connectObservable
			.Where(x => x.MessageCase == FromDoipCommandRequest.MessageOneofCase.CloudStateChanged)
			.Subscribe(x => OnCloudStateChanged(x.CloudStateChanged));

		// Shares the filtered configuration messages through one subscription to the published
		// stream.
		var interfaceConfigurationChanged = connectObservable
			.Where(x => x.MessageCase == FromDoipCommandRequest.MessageOneofCase.InterfaceConfigurationChanged)
			.Publish()
			.RefCount();

		// Opens one group per Address. A group closes when a FileChunk with PacketType End arrives
		// for that address, and a later message for the same address starts a new group.
		interfaceConfigurationChanged
			.GroupByUntil(x => x.InterfaceConfigurationChanged.Address, group => group
		.Where(x => x.InterfaceConfigurationChanged.ResponseCase == InterfaceConfigurationChanged.ResponseOneofCase.FileChunk && x.InterfaceConfigurationChanged.FileChunk.PacketType == FileChunk.Types.PacketType.End))
			.Subscribe(x =>
			{
				// ToList emits the group's messages as one list only after the group completes, so
				// the file is built from every message received up to End.
				x
				.Select(y => y.InterfaceConfigurationChanged)
				.ToList()
				.Subscribe(
					async y =>
					{
						var changeInfo = await ToChangedFileInfo(y)
							.ConfigureAwait(false);
						
						// When no MetaData message came in the group, FileName stays null and
						// nothing is published.
						if (changeInfo.FileName is not null)
							_interfaceConfigurationChangedStream.OnNext(changeInfo);
					});
			});
		var pongs = connectObservable
			.Where(x => x.MessageCase == FromDoipCommandRequest.MessageOneofCase.Pong)
			.Select(x => x.Pong);
		// The caller's observer subscribes before Connect starts reading, so no early pong is
		// lost. The value Connect returns is not kept, so disposing the returned subscription
		// removes only this pong observer.
		return Observable.Create<PongResultReport>(x => { var subscription = pongs.Subscribe(x); connectObservable.Connect(); return subscription; });
	}

	private void OnCloudStateChanged(CloudState newState)
	{
		// While the gateway status is at or below RUNNING, CloudFaulted and CloudDisconnected are held back
		// until the status reaches RUNNING, so a failure reported during start-up is not shown
		// early. First blocks until the status source yields a value.
		if (_status.First() <= ApiGatewayStatus.RUNNING && (newState == CloudState.CloudFaulted || newState == CloudState.CloudDisconnected))
		{
			// Any earlier held-back state is dropped so that the newer one replaces it. For
			// example, Faulted held during start-up followed by Connected goes to the else branch,
			// which publishes only Connected.
			_delay.Dispose();
			// FirstAsync takes the first RUNNING value and completes, so the held state is
			// published at most once.
			_delay = _status
				.Where(x => x == ApiGatewayStatus.RUNNING)
				.FirstAsync()
				.Subscribe(x => _cloudStatusStream.OnNext(newState));
		}
		else
		{
			_delay.Dispose();
			_cloudStatusStream.OnNext(newState);
		}
	}

	public void SetDisplayState(State displayState)
	{
		_toServerStream.OnNext(new ToDoipCommandRequests
		{
			DisplayStateUpdate = new DisplayStateUpdate
			{
				State = displayState
			}
		});
	}

	/// <summary>
	/// A separate unary call, not part of the duplex stream, carrying the hardware and software
	/// version with fresh authorization metadata.
	/// </summary>
	public async Task SetVersionAsync(int hardwareVersion, int versionNumber)
	{
		var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
		await _connectionServiceClient.ConfigureAsync(new ConfigurationRequest
		{
			VersionInfo = new VersionInfo
			{
				HardwareVersion = hardwareVersion,
				SoftwareVersion = versionNumber
			}
		}, metaData).ConfigureAwait(false);
	}

	/// <summary>
	/// A byte count of zero marks the start. For example, (0, 5000) sends DownloadStarted, and
	/// (1024, 5000) sends DownloadProgress with both counts.
	/// </summary>
	public void UpgradeDownloadProgress(long bytesDownloaded, long totalBytesToDownload)
	{
		_toServerStream.OnNext(new ToDoipCommandRequests
		{
			UpgradeProcess = new UpgradeProgressReport
			{
				UpgradeType = bytesDownloaded == 0 ? UpgradeProgressReport.Types.UpgradeType.DownloadStarted : UpgradeProgressReport.Types.UpgradeType.DownloadProgress,
				DownloadProgress = new DownloadProgressInfo
				{
					BytesDownloaded = bytesDownloaded,
					TotalBytesToDownload = totalBytesToDownload
				}
			}
		});
	}

	public void UpgradeProgress(UpgradeProgressReport.Types.UpgradeType upgradeType)
	{
		_toServerStream.OnNext(new ToDoipCommandRequests
		{
			UpgradeProcess = new UpgradeProgressReport
			{
				UpgradeType = upgradeType
			}
		});
	}

	/// <summary>
	/// With null tags the log is sent without a Tags field. Otherwise each pair is copied into a
	/// TagsMessage, and an empty dictionary still sets an empty Tags message.
	/// </summary>
	public void WriteLog(string message, LogLevel logLevel, IDictionary<string, string> additionalTags = null)
	{
		if (additionalTags == null)
		{
			_toServerStream.OnNext(new ToDoipCommandRequests
			{
				Log = new LogCommand
				{
					Message = message,
					LogLevel = logLevel
				}
			});
			return;
		}

		var tagsMessage = new TagsMessage();
		foreach (var tag in additionalTags)
		{
			tagsMessage.Tags.Add(tag.Key, tag.Value);
		}

		_toServerStream.OnNext(new ToDoipCommandRequests
		{
			Log = new LogCommand
			{
				Message = message,
				LogLevel = logLevel,
				Tags = tagsMessage
			}
		});
	}

	/// <summary>
	/// Exceptions from Dispose are swallowed so that the ping subscription's error and completion
	/// handlers never throw.
	/// </summary>
	private void TryDisposeDuplexStream(AsyncDuplexStreamingCall<ToDoipCommandRequests, FromDoipCommandRequest> duplexStream)
	{
		try
		{
			duplexStream.Dispose();
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Walks the messages in arrival order. The last MetaData message sets the name and
	/// configuration, and each non-End chunk is appended to the buffer. For example, MetaData, a
	/// 3-byte chunk, a 2-byte chunk and End give 5 bytes of content; the End chunk's bytes are not
	/// written.
	/// </summary>
	private async Task<ChangedFileInfo> ToChangedFileInfo(IList<InterfaceConfigurationChanged> interfaceConfigurationChangeList)
	{
		var memory = new MemoryStream();
		string? filename = null;
		ConfigurationInfo? configurationInfo = null;
		foreach (var interfaceConfiguration in interfaceConfigurationChangeList)
		{
			switch (interfaceConfiguration.ResponseCase)
			{
				case InterfaceConfigurationChanged.ResponseOneofCase.MetaData:
					{
						filename = interfaceConfiguration.MetaData.FileName;
						configurationInfo = interfaceConfiguration.MetaData.ConfigurationInfo;
					}
					break;
				case InterfaceConfigurationChanged.ResponseOneofCase.FileChunk:
					{
						if (interfaceConfiguration.FileChunk.PacketType != FileChunk.Types.PacketType.End)
							await memory.WriteAsync(interfaceConfiguration.FileChunk.FileChunk_.ToByteArray(), 0, interfaceConfiguration.FileChunk.FileChunk_.ToByteArray().Length).ConfigureAwait(false);
					}
					break;
			}
		}

		return new ChangedFileInfo
		{
			FileName = filename,
			FileContent = memory.ToArray(),
			ConfigurationInfo = configurationInfo
		};
	}
}
