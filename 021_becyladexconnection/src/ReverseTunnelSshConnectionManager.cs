/*
 * Reaches a central unit through an SSH local port forward to a relay server, wrapping another
 * connection and setting up the tunnel over an AMQP API gateway. The constructor clones the
 * caller's central unit and hands the clone to the inner connection. It also installs a gateway
 * factory and starts merging log streams. StartAsync gets tunnel info, either stored or newly
 * requested through the gateway, and starts the port forward. It then points the clone's address,
 * port and credentials at the forwarded endpoint before starting the inner connection. Most state
 * properties forward to the inner connection, while identity properties read the caller's unit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.connection.Exceptions;
using be.cyladex.connection.Interfaces;
using be.cyladex.connection.Message;
using be.cyladex.connection.Query;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile.doip;
using be.cyladex.communication;
using be.cyladex.communication.connection;
using be.cyladex.communication.Interfaces;
using Renci.SshNet;
using Cyladex.Doip.Connection;
using Cyladex.Doip.Connection.Builders;
using Cyladex.Doip.Connection.Core;
using be.cyladex.communication.Extensions;
using Cyladex.Doip.Connection.Core.Login;

namespace be.cyladex.connection
{
    public sealed class ReverseTunnelSshConnectionManager : CentralConnectionBase
    {
        /// <summary>
        /// Each stream pushed here with OnNext becomes one more source of the merged log stream.
        /// </summary>
        private Subject<IObservable<LogEntry>> _logStreams = new Subject<IObservable<LogEntry>>();
        /// <summary>
        /// Carries this class's own log entries; it is completed in Dispose.
        /// </summary>
        private readonly Subject<LogEntry> _internalstream = new Subject<LogEntry>();
        /// <summary>
        /// Holds the Connect of the published merge, so disposing it detaches every merged source.
        /// </summary>
        private IDisposable _logSubscription = Disposable.Empty;
        private readonly string _amqpServer;
        private readonly int _amqpServerPort;
        private readonly string _virutalHostName;
        private readonly ISshTunnelService _sshTunnelService;
        private readonly long _centralUnitCloudId;
        private readonly long _installationId;
        private readonly IRegisterAmqpService _registerToAmqpService;
        private SshLocalPortForwardingConnection _portForwarding;
        private readonly NetworkCredential _sshRelayServerCredentials;
        /// <summary>
        /// Most overrides read and write this wrapped connection directly.
        /// </summary>
        private readonly CentralConnectionBase _inner;
        /// <summary>
        /// The unit as callers see it, keeping its real address and receiving the tunnel's public
        /// IP and port.
        /// </summary>
        private CentralUnit _centralUnit;
        /// <summary>
        /// Clone handed to the inner connection, whose address, port, user and password are
        /// rewritten to the local forwarded endpoint and tunnel credentials.
        /// </summary>
        private CentralUnit _copyForRemoteCentralUnit;
        private bool _isDisposed;
        /// <summary>
        /// Set once the STOPPED handler is attached, so repeated reads of TdsCentralUnitService do
        /// not add more handlers.
        /// </summary>
        private bool _isSubcribedToTds;
        private IObservable<LogEntry> _mergedStreams;

        public override string Id => _inner.Id;

        public override Version FirmwareVersion { get => _inner.FirmwareVersion; internal set => _inner.FirmwareVersion = value; }

        public override Version TunnelVersion { get => _inner.TunnelVersion; internal set => _inner.TunnelVersion = value; }

        public override Tuple<Version, Version> M4Version { get => _inner.M4Version; internal set => _inner.M4Version = value; }

        public override string TimeZone { get => _inner.TimeZone; internal set => _inner.TimeZone = value; }

        public override IDictionary<string, string> CentralUnitEnviroment { get => _inner.CentralUnitEnviroment; internal set => _inner.CentralUnitEnviroment = value; }

        public override Version ApplicationVersion { get => _inner.ApplicationVersion; internal set => _inner.ApplicationVersion = value; }

        public override IObservable<ConfigurationFileChangedEventArgs> ConfigurationChanges => _inner.ConfigurationChanges;

        /// <summary>
        /// Each read returns a fresh Subject that nothing pushes to, so subscribers never receive a
        /// value.
        /// </summary>
        public override IObservable<PermissionDeniedException> AbortEvents => new Subject<PermissionDeniedException>();

        public override IObservable<IRequestApproval> RequestApprovals => new Subject<IRequestApproval>();

        public override IObservable<IPromptMessage> PromptMessages => new Subject<IPromptMessage>();

        public override ICentralUnitService CentralUnitService => _inner.CentralUnitService;

        public override CentralConnectionStatus State { get => _inner.State; internal set => _inner.State = value; }

        public override CentralUnitVersion CentralUnitVersion { get => CentralUnitVersion.G3; }

        internal override Func<ConnectionMode, CentralConnectionInfo, IApiGateway> ApiGatewayProvider { get => _inner.ApiGatewayProvider; set => _inner.ApiGatewayProvider = value; }

        internal override ISshFingerProvider FingerProvider => _inner.FingerProvider;

        public override CentralUnitCloudConnectionStatus CloudConnectionStatus { get => _inner.CloudConnectionStatus; internal set => _inner.CloudConnectionStatus = value; }

        public override ConnectionStatus ConnectionStatus { get => _inner.ConnectionStatus; internal set => _inner.ConnectionStatus = value; }

        public override ConnectionType ConnectionType => _inner.ConnectionType;

        public override string CurrentLogLevel { get => _inner.CurrentLogLevel; internal set => _inner.CurrentLogLevel = value; }

        /// <summary>
        /// Handlers are registered on the inner connection, so property changes come from it.
        /// </summary>
        public override event PropertyChangedEventHandler PropertyChanged
        {
            add => _inner.PropertyChanged += value;
            remove => _inner.PropertyChanged -= value;
        }

        /// <summary>
        /// These identity properties read the caller's unit rather than the inner connection, which
        /// holds the clone carrying the tunnel address.
        /// </summary>
        public override string SerialNumber => _centralUnit.SerialNumber;

        public override string CentralUnitName => _centralUnit.Name;

        public override string IpAdres => _centralUnit.IpAdres;

        public override int PortNumber => _centralUnit.PortNr;

        public override int TdsType => _centralUnit.TdsType;

        public override int ProsoftCentralUnitId => _centralUnit.Nr;

        /// <summary>
        /// The merge is published and connected in the constructor, so entries emitted before a
        /// subscriber attaches are not replayed to it.
        /// </summary>
        public override IObservable<LogEntry> LogStream => _mergedStreams;

        public override IApiGateway TdsCentralUnitService
        {
            get
            {
                var tdsCentralUnitService = _inner.TdsCentralUnitService;

                if (!_isSubcribedToTds)
                {
                    // Subscribed only once per connection, guarded by _isSubcribedToTds.
                    // FirstAsync means only the first STOPPED status triggers the AMQP
                    // re-registration.
                    tdsCentralUnitService.Status.Where(x => x == ApiGatewayStatus.STOPPED).FirstAsync().Subscribe(x =>
                    {
                        // Runs once, on the first STOPPED status seen after the first read of this
                        // property.
                        _registerToAmqpService.RegisterToAmqp(_installationId);
                    });
                    _isSubcribedToTds = true;
                }


                return tdsCentralUnitService;
            }
        }

        public override ConnectionMode ConnectionMode => ConnectionMode.Tunnel;

        public override CentralUnit CentralUnit => _centralUnit;

        internal override SshClient SshClient => _inner.SshClient;

        internal override ScpClient ScpClient => _inner.ScpClient;

        public ReverseTunnelSshConnectionManager(CentralConnectionBase inner, long installationId, long centralUnitCloudId,
            NetworkCredential sshRelayServerCredentials, IRegisterAmqpService registerToAmqpService, ISshTunnelService sshTunnelService,
            string amqpServer, int amqpServerPort, string virutalHostName)
        {
            // Merge subscribes to every stream pushed into _logStreams, and Publish with Connect
            // makes the result hot from construction onward.
            IConnectableObservable<LogEntry> observable = _logStreams.Merge().Publish();
            _mergedStreams = observable;
            _logSubscription = observable.Connect();

            // The internal stream is added before any other source so its entries are merged from
            // the start.
            _logStreams.OnNext(_internalstream);
            _registerToAmqpService = registerToAmqpService;
            _sshTunnelService = sshTunnelService;
            _centralUnitCloudId = centralUnitCloudId;
            _installationId = installationId;
            _sshRelayServerCredentials = sshRelayServerCredentials;
            _amqpServer = amqpServer;
            _amqpServerPort = amqpServerPort;
            _virutalHostName = virutalHostName;

            _inner = inner;
            _centralUnit = _inner.CentralUnit;

            // The clone lets tunnel-specific address and credential changes reach the inner
            // connection without altering the caller's unit.
            _copyForRemoteCentralUnit = _centralUnit.Clone();

            _inner.SwapCentralUnit(_copyForRemoteCentralUnit);

            // The factory ignores both arguments and builds a new AMQP gateway on each call,
            // reading _centralUnit.Nr at call time so a swapped unit is used.
            _inner.ApiGatewayProvider = (x, y) =>
            {
                return CreateApiGatewayConnection(_amqpServer, _amqpServerPort, _virutalHostName, _installationId, _centralUnit.Nr, _registerToAmqpService.Device);
            };

            // The inner connection's stream is added after the swap.
            _logStreams.OnNext(_inner.LogStream);
        }

        public override async Task StartAsync(CancellationToken cancel, IDictionary<string, object> runtimeInfo, IProgress<CommunicationState> processReport)
        {
            try

            {
                // Stored tunnel info is tried first; a new tunnel is only requested through the
                // gateway when it is not valid.
                SshTunnelInfo tunnelInfo = _sshTunnelService.GetSshTunnelInfo(_centralUnitCloudId);

                if (!tunnelInfo.IsValide())
                {
                    tunnelInfo = await GetNewTunnelInfoAsync(cancel, runtimeInfo, processReport).ConfigureAwait(false);
                }

                _portForwarding = new SshLocalPortForwardingConnection(_inner.FingerProvider, _sshRelayServerCredentials, tunnelInfo, true, true, CentralUnit.Nr);
                // This separate subscription stamps every port-forwarding entry with this
                // connection's Id.
                _portForwarding.LogStream.Subscribe(x => x.CreatedBy = Id);

                _logStreams.OnNext(_portForwarding.LogStream);
                _portForwarding.Start();

                // The caller's unit gets the bound endpoint as its public IP and port. The clone
                // gets it as the address the inner connection dials, plus the tunnel's user and
                // password.
                _centralUnit.PublicIp = _portForwarding.GetBoundAdress();
                _centralUnit.PublicPort = _portForwarding.GetBoundPort();
                _copyForRemoteCentralUnit.IpAdres = _portForwarding.GetBoundAdress();
                _copyForRemoteCentralUnit.PortNr = _portForwarding.GetBoundPort();
                _copyForRemoteCentralUnit.Password = tunnelInfo.ProsoftUserPassword;
                _copyForRemoteCentralUnit.User = tunnelInfo.ProsoftUser;

                // Must run after the clone is rewritten, otherwise the inner connection would dial
                // the unit's real address.
                await _inner.StartAsync(cancel, runtimeInfo, processReport).ConfigureAwait(false);
                // A successful start clears the flag that a failed start sets, so the next
                // OpenAsync call receives false.
                runtimeInfo.Remove("TunnelMode");
            }
            catch (Exception ex)
            {
                // Cancellation is logged as INFO only when the caller's token asked for it.
                // Cancellations from other sources are logged as errors.
                if (ex is OperationCanceledException && cancel.IsCancellationRequested)
                {
                    _internalstream.OnNext(new LogEntry(Origin.APP, "connection", nameof(ReverseTunnelSshConnectionManager), "Start of revers tunnel cancelled.", LogLevel.INFO) { CentralUnitIdentifier = ProsoftCentralUnitId.ToString(), CreatedBy = Id });
                }
                else
                {
                    _internalstream.OnNext(new LogEntry(Origin.APP, "connection", nameof(ReverseTunnelSshConnectionManager), $"Failed to start revers tunnel. {ex.GetFullMessage()}", ex.GetStackTraceIfUnexpected(), LogLevel.ERROR) { CentralUnitIdentifier = ProsoftCentralUnitId.ToString(), CreatedBy = Id });
                }

                // The flag stays in runtimeInfo, so the next GetNewTunnelInfoAsync passes true to
                // Tunnel.OpenAsync.
                runtimeInfo["TunnelMode"] = "force";
                try
                {
                    _portForwarding?.Dispose();
                }
                catch (Exception exception)
                {
                    _internalstream.OnNext(new LogEntry(Origin.APP, "connection", nameof(ReverseTunnelSshConnectionManager), $"Failed to dispose port forwarding. {exception.Message}", exception.StackTrace, LogLevel.WARNING) { CentralUnitIdentifier = ProsoftCentralUnitId.ToString(), CreatedBy = Id });
                }
                finally
                {
                    // Cleared even if Dispose throws, so RebootAsync, Dispose and SwapCentralUnit
                    // do not touch the failed instance.
                    _portForwarding = null;
                }

                try
                {
                    // Failures in this cleanup are only logged, so the original exception still
                    // reaches the throw below.
                    await _sshTunnelService.DeleteSshTunnelInfoAsync(_centralUnitCloudId).ConfigureAwait(false);
                }
                catch (Exception exception)
                {
                    _internalstream.OnNext(new LogEntry(Origin.APP, "connection", nameof(ReverseTunnelSshConnectionManager), $"Failed to delete revers tunnel. {exception.Message}", exception.StackTrace, LogLevel.WARNING) { CentralUnitIdentifier = ProsoftCentralUnitId.ToString(), CreatedBy = Id });
                }

                // A bare throw keeps the original exception and its stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Retry policy depends on the current status: RetryAfterSuccess when CONNECTED, Retry
        /// otherwise. The cloud device info is copied field by field into the gateway's DeviceInfo
        /// type.
        /// </summary>
        private IApiGateway CreateApiGatewayConnection(string amqpServer, int amqpPort, string vHost, long installationId, byte centralUnitId, be.cyladex.cloud.Models.DeviceInfo device)
        {
            IApiGateway apiGateway = new AmqpApiGatewayBuilder()
                    .SetAmqpServer(amqpServer)
                    .SetPort(amqpPort)
                    .setIntallationId(installationId)
                    .setCentralUnit(centralUnitId)
                    .setVirtualHost(vHost)
                    .SetRetryPolicy(ConnectionStatus == ConnectionStatus.CONNECTED ? RetryPolicy.RetryAfterSuccess : RetryPolicy.Retry)
                    .SetDeviceInfo(new DeviceInfo()
                    {
                        DeviceId = device.DeviceId,
                        MachineIdentifier = device.MachineIdentifier,
                        Name = device.DeviceLoginName,
                        User = new Cyladex.Doip.Connection.Core.Login.DeviceInfo.UserInfo()
                        {
                            Email = device.User.Email,
                            FirstName = device.User.FirstName,
                            SurName = device.User.SurName,
                            UserId = device.User.UserId
                        },
                        Password = device.Password,
                        TdsNumber = device.TdsNumber
                    }).Build();
            return apiGateway;
        }

        /// <summary>
        /// Polls until the fetched info passes Validate. A fetch or validation that throws counts
        /// as a failure, and the fourth failure is logged and rethrown. With 8-second waits, that
        /// is about 24 seconds of delay before the last try.
        /// </summary>
        private async Task<SshTunnelInfo> GetValidTunnelInformationAsync(CancellationToken cancel, IProgress<CommunicationState> processReport)
        {
            int retryCount = 0;
            processReport.Report(CommunicationState.WaitingForValidTunnelInfo);
            do
            {
                cancel.ThrowIfCancellationRequested();

                try
                {
                    return (await _sshTunnelService.GetSshTunnelInfoAsync(_centralUnitCloudId).ConfigureAwait(false)).Validate();
                }
                catch(Exception ex)
                {
                    retryCount++;
                    if (retryCount > 3)
                    {
                        _internalstream.OnNext(new LogEntry(Origin.APP, "Connection", GetType().Name,
                        $"Failed to get valid tunnel information from central unit {ProsoftCentralUnitId}. Central unit was unable to post (in time) info back to the cloud. {ex.Message}", ex.StackTrace, LogLevel.ERROR) { CentralUnitIdentifier = ProsoftCentralUnitId.ToString(), CreatedBy = Id });

                        throw;
                    }
                }
                // Cancelling the token during the wait ends the loop with a cancellation exception
                // instead of another attempt.
                await Task.Delay(8000, cancel).ConfigureAwait(false);
            } while (true);
        }

        private async Task<SshTunnelInfo> GetNewTunnelInfoAsync(CancellationToken cancel, IDictionary<string, object> runtimeInfo, IProgress<CommunicationState> processReport)
        {
            processReport.Report(CommunicationState.Connecting);
            // Retry is kept during tunnel setup; the policy is switched to RetryAfterSuccess once
            // valid tunnel info arrives.
            TdsCentralUnitService.RetryPolicy = RetryPolicy.Retry;
            // Only reports progress, on the first CONNECTED status.
            TdsCentralUnitService.Status.Where(x => x == ApiGatewayStatus.CONNECTED).FirstAsync().Subscribe(x =>
            {
                processReport.Report(CommunicationState.Connected);
            });

            // Amb follows whichever status shows up first. CONNECTED_PROXY (the gateway reached its
            // broker) means it is ready for the tunnel request, and STOPPED means setup failed. It
            // is watched before the start, which passes CONNECTED_PROXY on its way and goes on
            // connecting (and retrying) by itself. Each attempt starts it: a failed attempt
            // cancels the token its start ran on.
            var ready = TdsCentralUnitService.Status.Where(x => x == ApiGatewayStatus.CONNECTED_PROXY).FirstAsync()
                    .Amb(TdsCentralUnitService.Status.Where(x => x == ApiGatewayStatus.STOPPED).FirstAsync()).FirstAsync().RunAsync(cancel);
            // Not awaited; completion is detected through the status wait in ready.
            _ = TdsCentralUnitService.Start(cancel);
            var result = await ready;
            // STOPPED means setup failed, so the gateway's last exception is thrown if it has one,
            // or a generic one otherwise.
            if (result == ApiGatewayStatus.STOPPED)
            {
                if (TdsCentralUnitService.LastException != null)
                {
                    throw TdsCentralUnitService.LastException;
                }
                else
                {
                    throw new Exception("Unexpected error occured in apigateway connection during setup tunnel");
                }
            }

            // Passes true when an earlier failed start left TunnelMode in runtimeInfo.
            await TdsCentralUnitService.Tunnel.OpenAsync(runtimeInfo.ContainsKey("TunnelMode")).ConfigureAwait(false);
            var tunnelInfo = await GetValidTunnelInformationAsync(cancel, processReport).ConfigureAwait(false);
            TdsCentralUnitService.RetryPolicy = RetryPolicy.RetryAfterSuccess;
            return tunnelInfo;
        }

        public override async Task RebootAsync()
        {
            try
            {
                // The finally disposes and clears the port forward even when the inner reboot
                // throws.
                await _inner.RebootAsync().ConfigureAwait(false);
            }
            finally
            {
                _portForwarding?.Dispose();
                _portForwarding = null;
            }
        }

        public override async Task StopAsync()
        {
            try
            {
                // Release errors are swallowed so the inner connection is still stopped. Reading
                // TdsCentralUnitService here may also attach the STOPPED handler.
                await TdsCentralUnitService.Tunnel.ReleaseAsync().ConfigureAwait(false);
            }
            catch (Exception)
            { }

            await _inner.StopAsync().ConfigureAwait(false);
        }

        public override void Dispose()
        {
            // Makes repeated calls do nothing after the first full dispose.
            if (_isDisposed) return;

            // Reads the existing gateway service only, so disposing does not need
            // TdsCentralUnitService.
            var existingTdsService = _inner.ExistingTdsCentralUnitService;

            if(existingTdsService != null && !existingTdsService.IsDisposed())
            {
                // Blocks until the gateway reports its current status. The release is only tried
                // when the gateway is CONNECTED_PROXY.
                var status = existingTdsService.Status.FirstOrDefaultAsync().Wait();
                if(status == ApiGatewayStatus.CONNECTED_PROXY)
                {
                    try
                    {
                        existingTdsService?.Tunnel?.ReleaseAsync();
                    }
                    catch(Exception)
                    {
                        //ignore if release failed
                    }
                }
            }
          

            // The inner connection is disposed before the forward it dials through. The log
            // subjects complete before the merge subscription is released.
            _inner.Dispose();
            _portForwarding?.Dispose();
            _internalstream.OnCompleted();
            _logStreams.OnCompleted();
            _logSubscription.Dispose();
            _isDisposed = true;
        }

        public override void SwapCentralUnit(CentralUnit centralUnit)
        {
            // The public key of the current unit is carried over to the incoming unit.
            var oldKey = _centralUnit.PublicKey;
            _centralUnit = centralUnit;
            _centralUnit.PublicKey = oldKey;

            var previousCopy = _copyForRemoteCentralUnit;
            // The clone is rebuilt from the new unit, which holds the real address.
            _copyForRemoteCentralUnit = _centralUnit.Clone();

            // While a forward is running, the clone gets the bound endpoint again and the previous
            // clone's tunnel credentials, since the new unit lacks them.
            if (_portForwarding != null)
            {
                _copyForRemoteCentralUnit.IpAdres = _portForwarding.GetBoundAdress();
                _copyForRemoteCentralUnit.PortNr = _portForwarding.GetBoundPort();
                _copyForRemoteCentralUnit.User = previousCopy.User;
                _copyForRemoteCentralUnit.Password = previousCopy.Password;

                _copyForRemoteCentralUnit.PublicIp = _portForwarding.GetBoundAdress();
                _copyForRemoteCentralUnit.PublicPort = _portForwarding.GetBoundPort();

                // Writes onto the passed unit, which is now _centralUnit, so callers see the
                // public endpoint too.
                centralUnit.PublicIp = _portForwarding.GetBoundAdress();
                centralUnit.PublicPort = _portForwarding.GetBoundPort();
            }


            // The inner connection always receives the clone, never the caller's unit.
            _inner.SwapCentralUnit(_copyForRemoteCentralUnit);
        }
    }
}
