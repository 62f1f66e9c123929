/*
 * Carries a device's command channel over AMQP. ConnectAsync starts a session under a new
 * correlation id and keeps incoming messages that match that id or the keep-alive routing key. It
 * parses each one into a FromDoipCommandRequest, sends each message case to the matching injected
 * subject, and returns the Pong stream to the caller. Outgoing commands such as display state,
 * upgrade progress and logs are pushed onto a private subject, and ConnectAsync subscribes to that
 * subject to send them under the session's correlation id. Because a plain Subject keeps no
 * buffer, commands pushed before ConnectAsync has subscribed are not sent. Interface configuration
 * files arrive as metadata plus chunks and are reassembled per address, and cloud fault states are
 * held back until the gateway reports RUNNING.
 */
using RabbitMQ.Client;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Cyladex.Doip.Connection.Core.Extensions;
using Cyladex.Doip.Connection.Core.Interfaces;
using Google.Protobuf.WellKnownTypes;
using System.Reactive.Disposables;
using System.Linq;
using be.cyladex.g3.proto.endpoints;
using IConnection = Cyladex.Doip.Connection.Core.Interfaces.IConnection;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    internal class ConnectionClientService : AmqpServiceBase, ITdsConnection, IConnection
    {
        /// <summary>
        /// Each argument replaces the default subject created by the matching field initializer.
        /// _toServerStream is not injected, so outgoing commands can only leave through
        /// ConnectAsync's subscription.
        /// </summary>
        public ConnectionClientService(
            string outExchange, 
            string routingKeyDoipProtocol, 
            Func<IModel> connection, 
            Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
            Func<string> queueNameSupplier,
            SubjectBase<AmqpReceivedMessage> responseStream,
            string keepAliveRoutingKey,
            SubjectBase<UpgradeCommand> upgradeRequestStream,
            SubjectBase<ShowMessageCommand> messagesToShowStream,
            SubjectBase<LicenseReport> licenseReportStream,
            SubjectBase<SetDisplayCommand> setScreenStateStream,
            SubjectBase<ShowCameraCommand> showCameraStream, 
            SubjectBase<ShowCameraAndRecordCommand> showCameraAndRecordStream,
            SubjectBase<ChangedFileInfo> interfaceConfigurationChangedStream,
            SubjectBase<CloudState> cloudStatusStream,
            IObservable<ApiGatewayStatus> status,
            Func<RetryPolicy> retryPolicy,
            IObserver<Tuple<Exception, AmqpReceivedMessage>> corruptedAmqpMessages
            )
            : base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
            _responseStream = responseStream;
            _status = status;
            _keepAliveRoutingKey = keepAliveRoutingKey;
            this._upgradeRequestStream = upgradeRequestStream;
            this._messagesToShowStream = messagesToShowStream;
            this._licenseReportStream = licenseReportStream;
            this._setScreenStateStream = setScreenStateStream;
            _cloudStatusStream = cloudStatusStream;
            _showCameraStream = showCameraStream;
            _showCameraAndRecordStream = showCameraAndRecordStream;
            _interfaceConfigurationChangedStream = interfaceConfigurationChangedStream;
            this._corruptedAmqpMessages = corruptedAmqpMessages;
        }

        /// <summary>
        /// Returns a hot stream of Pong payloads. The upgrade, display, camera, message, license,
        /// cloud-state and configuration branches of the same session deliver their results through
        /// the injected subjects instead.
        /// </summary>
        public async Task<IObservable<PongResultReport>> ConnectAsync(Subject<bool> pingRequest, CancellationToken cancel)
        {
            // One id per call links this session's outgoing sends to its incoming replies.
            var correlation = Guid.NewGuid().ToString();

            // Keep-alive messages pass whatever their correlation id. An error header makes the
            // stream fail, and a "finished" result header completes it before the message is
            // parsed. Messages that fail to parse come back as the EMPTY sentinel and are filtered
            // out by reference comparison.
            var published = _responseStream
                .Where(x => x.CorrelationId == correlation || x.RoutingKey == _keepAliveRoutingKey)
                .Do(x => x.Headers.ThrowErrorMessageIfPresent())
                .TakeWhile(x => x.Headers.GetResult() != "finished")
                .Select(x => Parse(x))
                .Where(x => x != EMPTY)
                .OfType<FromDoipCommandRequest>()
                .Publish();
            // Connecting here starts a single shared subscription to the response stream, which
            // every branch below reuses.
            var streamConnection = published.Connect();

            // Each value pushed on pingRequest becomes a Ping command on this session. When
            // pingRequest errors or completes, the shared connection is disposed, which ends every
            // branch of this session.
            pingRequest
                .Select(x => new ToDoipCommandRequests() { Ping = new PingCommand() { TriggerPingMessage = x }})
                .Subscribe(async x => await this.SendMessageAsync(x, "ConnectionService", nameof(ConnectAsync), AmqpServiceBase.Empty, correlation, true, false).ConfigureAwait(false),
                    ex => streamConnection.Dispose(),
                    () => streamConnection.Dispose());

            // Requests queued on the outgoing subject are sent under the same correlation id; a
            // failed send (channel closed) is dropped, as in the gRPC client.
            connnectionSubscription.Dispose();
            // Because the previous subscription is disposed first, a repeated ConnectAsync sends
            // queued commands only under the newest correlation id.
            connnectionSubscription = _toServerStream
                .Subscribe(async x =>
                {
                    try { await this.SendMessageAsync(x, "ConnectionService", nameof(ConnectAsync), AmqpServiceBase.Empty, correlation, true, false).ConfigureAwait(false); }
                    catch (Exception) { }
                });

            // This opening send is awaited, so a failure here reaches the caller of ConnectAsync
            // instead of being swallowed like the queued sends.
            await this.SendMessageAsync(new Empty(), "ConnectionService", nameof(ConnectAsync), AmqpServiceBase.Empty, correlation, false, true).ConfigureAwait(false);
            
            
            // This is the only branch with an error handler. Its error is passed on to
            // pingRequest, whose own error handler then disposes the shared connection.
            published
                .Where(x => x.MessageCase == FromDoipCommandRequest.MessageOneofCase.StartUpgrade)
                .Subscribe(x => this._upgradeRequestStream.OnNext(x.StartUpgrade), x => {
                    pingRequest.OnError(x);
                    pingRequest.Dispose();
                });

            published
                .Where(x => x.MessageCase == FromDoipCommandRequest.MessageOneofCase.SetDisplay)
                .Subscribe(x => this._setScreenStateStream.OnNext(x.SetDisplay));

            published
                .Where(x => x.MessageCase == FromDoipCommandRequest.MessageOneofCase.ShowAndRecord)
                .Subscribe(x => this._showCameraAndRecordStream.OnNext(x.ShowAndRecord));

            published
                .Where(x => x.MessageCase == FromDoipCommandRequest.MessageOneofCase.ShowCamera)
                .Subscribe(x => this._showCameraStream.OnNext(x.ShowCamera));

            published
                .Where(x => x.MessageCase == FromDoipCommandRequest.MessageOneofCase.ShowMessage)
                .Subscribe(x => this._messagesToShowStream.OnNext(x.ShowMessage));

            published
                .Where(x => x.MessageCase == FromDoipCommandRequest.MessageOneofCase.MyLicense)
                .Subscribe(x => this._licenseReportStream.OnNext(x.MyLicense));

            // Cloud states go through OnCloudStateChanged so that faults can be delayed, not
            // forwarded directly.
            published
                .Where(x => x.MessageCase == FromDoipCommandRequest.MessageOneofCase.CloudStateChanged)
                .Subscribe(x => OnCloudStateChanged(x.CloudStateChanged));

            // Publish().RefCount() lets the grouping below share a single filtered subscription.
            var interfaceConfigurationChanged = published
                .Where(x => x.MessageCase == FromDoipCommandRequest.MessageOneofCase.InterfaceConfigurationChanged)
                .Publish()
                .RefCount();
            
            // Messages are grouped per Address, and a group closes when an End file chunk arrives
            // for that address. ToList then emits the whole group at once; for example, MetaData,
            // chunk A, chunk B and End for one address produce one list of four items.
            interfaceConfigurationChanged
                .GroupByUntil(x => x.InterfaceConfigurationChanged.Address, group => group.Where(x => 
        x.InterfaceConfigurationChanged.ResponseCase == InterfaceConfigurationChanged.ResponseOneofCase.FileChunk && 
                                                                            x.InterfaceConfigurationChanged.FileChunk.PacketType == FileChunk.Types.PacketType.End))
                .Subscribe(x => x.Select(y => y.InterfaceConfigurationChanged)
                .ToList().Subscribe(async y => {
                    var changeInfo = await ToChangedFileInfo(y).ConfigureAwait(false);
                    // A group that contained no MetaData yields a null FileName and is dropped.
                    if(changeInfo.FileName != null)
                        _interfaceConfigurationChangedStream.OnNext(changeInfo);

                    }));

            return published
                .Where(x => x.MessageCase == FromDoipCommandRequest.MessageOneofCase.Pong)
                .Select(x => x.Pong);
        }

        private void OnCloudStateChanged(CloudState newState)
        {
            // Only CloudFaulted or CloudDisconnected is held back, and only while the gateway is below
            // RUNNING; any other state is forwarded at once. _status.First() blocks until the
            // gateway has reported at least one status.
            if(_status.First() < ApiGatewayStatus.RUNNING && (newState == CloudState.CloudFaulted || newState == CloudState.CloudDisconnected))
            {
                // Disposing first keeps at most one held-back state. If Faulted is waiting and
                // Disconnected arrives, only Disconnected is delivered once the gateway reaches
                // RUNNING.
                _delay.Dispose();
                _delay = _status.Where(x => x == ApiGatewayStatus.RUNNING).FirstAsync().Subscribe(x=> _cloudStatusStream.OnNext(newState));
            }
            else
            {
                // A state forwarded at once also cancels any held-back one, so an older fault
                // cannot arrive after a newer state.
                _delay.Dispose();
                _cloudStatusStream.OnNext(newState);
            }
            
        }

        /// <summary>
        /// Holds the pending wait-for-RUNNING subscription, or Disposable.Empty when nothing is
        /// held back.
        /// </summary>
        IDisposable _delay = Disposable.Empty;
        /// <summary>
        /// Holds the current session's subscription to _toServerStream; it is replaced on each
        /// ConnectAsync call.
        /// </summary>
        IDisposable connnectionSubscription = Disposable.Empty;

        /// <summary>
        /// A sentinel that Parse returns for messages it drops; the pipeline removes it by
        /// reference comparison.
        /// </summary>
        static readonly Empty EMPTY = new Empty();

        /// <summary>
        /// A queue of outgoing commands, filled by SetDisplayState, UpgradeDownloadProgress,
        /// UpgradeProgress and WriteLog.
        /// </summary>
        SubjectBase<ToDoipCommandRequests> _toServerStream = new Subject<ToDoipCommandRequests>();
        IObservable<AmqpReceivedMessage> _responseStream;
        string _keepAliveRoutingKey;

        SubjectBase<UpgradeCommand> _upgradeRequestStream = new Subject<UpgradeCommand>();
        SubjectBase<ShowMessageCommand> _messagesToShowStream = new Subject<ShowMessageCommand>();
        SubjectBase<LicenseReport> _licenseReportStream = new Subject<LicenseReport>();
        SubjectBase<SetDisplayCommand> _setScreenStateStream = new Subject<SetDisplayCommand>();
        SubjectBase<ShowCameraCommand> _showCameraStream = new Subject<ShowCameraCommand>();
        SubjectBase<ShowCameraAndRecordCommand> _showCameraAndRecordStream = new Subject<ShowCameraAndRecordCommand>();
        SubjectBase<ChangedFileInfo> _interfaceConfigurationChangedStream = new Subject<ChangedFileInfo>();
        SubjectBase<CloudState> _cloudStatusStream;
        IObserver<Tuple<Exception, AmqpReceivedMessage>> _corruptedAmqpMessages;
        IObservable<ApiGatewayStatus> _status;

        /// <summary>
        /// Returns object so that it can yield either a parsed request or the EMPTY sentinel.
        /// </summary>
        private object Parse(AmqpReceivedMessage e)
        {
            try
            {
                var request = FromDoipCommandRequest.Parser.ParseFrom(new MemoryStream(e.Body));
                return request;
            }
            catch (Exception ex)
            {
                // A keep-alive body that is not a valid request becomes a synthetic pong listing
                // the module "apigateway". This way keep-alives reach the caller through the Pong
                // stream.
                if (e.RoutingKey.Equals(_keepAliveRoutingKey))
                {
                    var pong = new PongResult();
                    pong.ModulesFound.Add("apigateway");
                    return new FromDoipCommandRequest() { Pong = new PongResultReport() { PongResult = pong } };
                }
                else
                {
                    // Any other unparsable message is reported together with its exception and
                    // then dropped.
                    _corruptedAmqpMessages.OnNext(new Tuple<Exception, AmqpReceivedMessage>(ex, e));
                    return EMPTY;
                }
            }
        }

        /// <summary>
        /// Builds one file from a closed group. If the group holds several MetaData entries, the
        /// last one wins. Chunk payloads are appended in arrival order, and the End chunk's own
        /// payload is not written.
        /// </summary>
        private async Task<ChangedFileInfo> ToChangedFileInfo(IList<InterfaceConfigurationChanged> interfaceConfigurationChangeList)
        {
            MemoryStream memory = new MemoryStream();
            string filename = null;
            ConfigurationInfo configurationInfo = null;
            foreach (var interfaceConfiguration in interfaceConfigurationChangeList)
            {
                switch (interfaceConfiguration.ResponseCase)
                {
                    case InterfaceConfigurationChanged.ResponseOneofCase.MetaData:
                        filename = interfaceConfiguration.MetaData.FileName;
                        configurationInfo = interfaceConfiguration.MetaData.ConfigurationInfo;
                        break;
                    case InterfaceConfigurationChanged.ResponseOneofCase.FileChunk:
                        if(interfaceConfiguration.FileChunk.PacketType != FileChunk.Types.PacketType.End)
                            await memory.WriteAsync(interfaceConfiguration.FileChunk.FileChunk_.ToByteArray(), 0, interfaceConfiguration.FileChunk.FileChunk_.ToByteArray().Length).ConfigureAwait(false);
                        break;
                }
            }
            
            return new ChangedFileInfo() {
                    FileName = filename,
                    FileContent = memory.ToArray(),
                    ConfigurationInfo = configurationInfo
                };
        }

        /// <summary>
        /// The command is queued, so it is sent only while a ConnectAsync subscription is active.
        /// </summary>
        public void SetDisplayState(State displayState)
        {
            _toServerStream.OnNext(new ToDoipCommandRequests() { DisplayStateUpdate = new DisplayStateUpdate() { State = displayState } });
        }

        public Task SetVersionAsync(int hardwareVersion, int versionNumber)
        {
            var request = new ConfigurationRequest()
            {
                VersionInfo = new VersionInfo() {
                    HardwareVersion = hardwareVersion,
                    SoftwareVersion = versionNumber
                }
            };
            // The request is sent directly with a null correlation id rather than being queued, so
            // this method does not depend on ConnectAsync having run.
            return base.SendMessageAsync(request, "ConnectionService", nameof(SetVersionAsync), AmqpServiceBase.Empty, null, false, false);
        }

        public void UpgradeDownloadProgress(long bytesDownloaded, long totalBytesToDownload)
        {
            // A byte count of zero marks the start of the download. For example, (0, 1000) reports
            // DownloadStarted and (500, 1000) reports DownloadProgress.
            _toServerStream.OnNext(new ToDoipCommandRequests() { UpgradeProcess = new UpgradeProgressReport() {
                UpgradeType = bytesDownloaded == 0 ?
                    UpgradeProgressReport.Types.UpgradeType.DownloadStarted :
                    UpgradeProgressReport.Types.UpgradeType.DownloadProgress,
                DownloadProgress = new DownloadProgressInfo() {
                     BytesDownloaded = bytesDownloaded,
                     TotalBytesToDownload = totalBytesToDownload
                }
            } });
        }

        public void UpgradeProgress(UpgradeProgressReport.Types.UpgradeType upgradeType)
        {
            _toServerStream.OnNext(new ToDoipCommandRequests() { UpgradeProcess = new UpgradeProgressReport() { UpgradeType = upgradeType } });
        }

        /// <summary>
        /// Without tags the log command is sent bare. With tags, every key and value pair is copied
        /// into a TagsMessage first.
        /// </summary>
        public void WriteLog(string message, LogLevel logLevel, IDictionary<string, string> additionalTags = null)
        {
            if (additionalTags == null)
                _toServerStream.OnNext(new ToDoipCommandRequests()
                {
                    Log = new LogCommand() { Message = message, LogLevel = logLevel }
                });
            else
            {
                var tags = new TagsMessage();
                foreach (var item in additionalTags)
                    tags.Tags.Add(item.Key, item.Value);
                _toServerStream.OnNext(new ToDoipCommandRequests()
                {
                    Log = new LogCommand() { Message = message, LogLevel = logLevel, Tags = tags }
                });
            }
        }
    }
}
