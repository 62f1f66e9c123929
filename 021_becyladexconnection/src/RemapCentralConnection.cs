/*
 * Wraps a CentralConnectionBase and passes every member straight to it; only StartAsync adds
 * behaviour. When a start fails with an exception other than cancellation, permission, SSH
 * authentication or argument errors, and the unit has a serial number, it waits three seconds and
 * runs an SSDP discovery. If a device with the same serial number reports a different IP address,
 * that address is written onto the unit and an SsdpMappingException wrapping the first failure is
 * thrown. The caller can then retry. Otherwise the first failure is rethrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.connection.Interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtbase.classes;
using be.cyladex.connection.Exceptions;
using be.cyladex.communication;
using be.cyladex.communication.Interfaces;
using Renci.SshNet;
using Renci.SshNet.Common;
using Cyladex.Doip.Connection;
using be.cyladex.communication.connection;
using be.cyladex.nbtbase.albenor.albenor.classes;
using be.cyladex.connection.Message;
using be.cyladex.connection.Query;

namespace be.cyladex.connection
{
    public class RemapCentralConnection : CentralConnectionBase
    {
        /// <summary>
        /// All state lives in the inner connection; the internal setters above write through to it.
        /// </summary>
        private CentralConnectionBase _inner;

        public override string Id => _inner.Id;
        public override CentralUnit CentralUnit => _inner.CentralUnit;
        public override CentralConnectionStatus State { get => _inner.State; internal set => _inner.State = value; }
        public override CentralUnitCloudConnectionStatus CloudConnectionStatus { get => _inner.CloudConnectionStatus; internal set => _inner.CloudConnectionStatus = value; }
        public override CentralUnitVersion CentralUnitVersion => _inner.CentralUnitVersion;
        public override ConnectionType ConnectionType => _inner.ConnectionType;
        public override ConnectionMode ConnectionMode => _inner.ConnectionMode;
        public override ICentralUnitService CentralUnitService => _inner.CentralUnitService;
        public override IApiGateway TdsCentralUnitService => _inner.TdsCentralUnitService;
        internal override IApiGateway ExistingTdsCentralUnitService => _inner.ExistingTdsCentralUnitService;
        internal override bool IsRebooting => _inner.IsRebooting;
        public override IObservable<PermissionDeniedException> AbortEvents => _inner.AbortEvents;
        public override IObservable<IRequestApproval> RequestApprovals => _inner.RequestApprovals;
        public override IObservable<IPromptMessage> PromptMessages => _inner.PromptMessages;
        public override IObservable<ConfigurationFileChangedEventArgs> ConfigurationChanges => _inner.ConfigurationChanges;
        public override ConnectionStatus ConnectionStatus { get => _inner.ConnectionStatus; internal set => _inner.ConnectionStatus = value; }
        public override string TimeZone { get => _inner.TimeZone; internal set => _inner.TimeZone = value; }
        public override string CurrentLogLevel { get => _inner.CurrentLogLevel; internal set => _inner.CurrentLogLevel = value; }
        public override Version ApplicationVersion { get => _inner.ApplicationVersion; internal set => _inner.ApplicationVersion = value; }
        public override Version FirmwareVersion { get => _inner.FirmwareVersion; internal set => _inner.FirmwareVersion = value; }
        public override Tuple<Version, Version> M4Version { get => _inner.M4Version; internal set => _inner.M4Version = value; }
        public override Version TunnelVersion { get => _inner.TunnelVersion; internal set => _inner.TunnelVersion = value; }
        public override string SerialNumber => _inner.SerialNumber;
        public override string CentralUnitName => _inner.CentralUnitName;
        public override string IpAdres => _inner.IpAdres;

        public override IDictionary<String, String> CentralUnitEnviroment { get => _inner.CentralUnitEnviroment; internal set => _inner.CentralUnitEnviroment = value; }

        public override int PortNumber => _inner.PortNumber;
        public override int TdsType => _inner.TdsType;
        public override int ProsoftCentralUnitId => _inner.ProsoftCentralUnitId;
        public override IObservable<LogEntry> LogStream => _inner.LogStream;
        internal override ISshFingerProvider FingerProvider => _inner.FingerProvider;
        internal override Func<ConnectionMode, CentralConnectionInfo, IApiGateway> ApiGatewayProvider { get => _inner.ApiGatewayProvider; set { _inner.ApiGatewayProvider = value; } }
        internal override SshClient SshClient => _inner.SshClient;
        internal override ScpClient ScpClient => _inner.ScpClient;


        /// <summary>
        /// Handlers are attached directly to the inner connection, so events arrive with the inner
        /// connection as sender.
        /// </summary>
        public override event PropertyChangedEventHandler PropertyChanged { add => _inner.PropertyChanged += value; remove => _inner.PropertyChanged -= value; }

        public RemapCentralConnection(CentralConnectionBase inner)
        {
            _inner = inner;
        }

        public override void Dispose()
        {
            _inner.Dispose();
        }

        public override Task RebootAsync()
        {
            return _inner.RebootAsync();
        }

        private void RemapBySerialNumber(CancellationToken cancel, Exception original)
        {
            var old = ConnectionStatus;
            ConnectionStatus = ConnectionStatus.SEARCHING;

            var mrs = UPnPDiscovery.Discover(cancel, "urn:cyladex-be:device:doip:3", "239.255.255.250", 1900, 3);
            foreach (var mr in mrs)
            {
                var busAdr = mr.Item2;
                // A device with the same serial number and the same address changes nothing, and
                // the loop goes on.
                if(busAdr.SerialNumber == _inner.CentralUnit.SerialNumber)
                {
                    if (_inner.CentralUnit.IpAdres != busAdr.IpAddress)
                    {
                        // The new address is stored on the unit itself before the throw, so it is
                        // still there after this call.
                        _inner.CentralUnit.IpAdres = busAdr.IpAddress;
                        throw new SsdpMappingException("SSDP ip address changed", original);
                    }
                }                
            }
            
            // Checked after the loop, so a cancelled search ends in StartAsync's cancellation
            // handler rather than restoring the old status.
            cancel.ThrowIfCancellationRequested();
            ConnectionStatus = old;
        }

        /// <summary>
        /// Cancellation, permission, SSH authentication and argument failures are rethrown
        /// unchanged, with no remapping attempted.
        /// </summary>
        public async override Task StartAsync(CancellationToken cancel, IDictionary<string,object> runtimeInfo, IProgress<CommunicationState> processReport)
        {            
            try {
                await _inner.StartAsync(cancel, runtimeInfo, processReport).ConfigureAwait(false);
            } catch (OperationCanceledException){
                throw;
            } catch (PermissionDeniedException){
                throw;
            } catch (SshAuthenticationException){
                throw;
            } catch (ArgumentException){
                throw;
            }            
            catch (Exception ex){
                // Without a serial number there is nothing to match discovery results against.
                if(string.IsNullOrEmpty(_inner.CentralUnit.SerialNumber)) {
                    throw;
                }
                try  {
                    await Task.Delay(3000, cancel).ConfigureAwait(false);                // lets recollect ip adress in the hope its a new one                      
                    RemapBySerialNumber(cancel, ex);
                } catch (OperationCanceledException) {
                    ConnectionStatus = ConnectionStatus.NOT_CONNECTED;
                    throw;
                }
                // Reached when discovery found no changed address; the first failure is rethrown
                // with its original stack trace.
                throw;                
            }
        }

        public override Task StopAsync()
        {
            return _inner.StopAsync();
        }

        public override void SwapCentralUnit(CentralUnit centralUnit)
        {
            _inner.SwapCentralUnit(centralUnit);
        }

    }
}
