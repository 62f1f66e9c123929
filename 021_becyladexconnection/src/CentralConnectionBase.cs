/*
 * Declares the abstract contract for one connection to a central unit: its identity and address,
 * its connection and cloud status, its firmware and software versions, observable streams for
 * aborts, approval requests, prompts, configuration changes and log entries, and the start, stop
 * and reboot lifecycle. Nearly every member is abstract, so derived classes supply all state and
 * behaviour. The only concrete logic is ChangeConnectionInfo, which edits the CentralUnit object
 * in place. Two virtual members default to null and false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.communication;
using be.cyladex.communication.connection;
using be.cyladex.communication.Interfaces;
using be.cyladex.connection.Exceptions;
using be.cyladex.connection.Interfaces;
using be.cyladex.connection.Message;
using be.cyladex.connection.Query;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using Renci.SshNet;
using Cyladex.Doip.Connection;
using NotSupportedException = System.NotSupportedException;

namespace be.cyladex.connection
{
    public abstract class CentralConnectionBase : ICentraleConnectionManager, INotifyPropertyChanged, ILogProvider, IDisposable
    {
        #region Public Events
        public abstract event PropertyChangedEventHandler PropertyChanged;

        public abstract string Id { get; }
        public abstract CentralUnit CentralUnit { get; }
        /// <summary>
        /// State and the other properties declared with internal set can be assigned only from code
        /// inside this assembly; callers outside can only read them.
        /// </summary>
        public abstract CentralConnectionStatus State { get; internal set; }
        public abstract CentralUnitCloudConnectionStatus CloudConnectionStatus { get; internal set; }
        public abstract CentralUnitVersion CentralUnitVersion { get; }
        public abstract ConnectionType ConnectionType { get; }
        public abstract ConnectionMode ConnectionMode { get; }

        public abstract ICentralUnitService CentralUnitService { get; }
        public abstract IApiGateway TdsCentralUnitService { get; }

        public abstract IObservable<PermissionDeniedException> AbortEvents { get; }
        public abstract IObservable<IRequestApproval> RequestApprovals { get; }
        public abstract IObservable<IPromptMessage> PromptMessages { get; }

        public abstract IObservable<ConfigurationFileChangedEventArgs> ConfigurationChanges { get; }
        
        public abstract ConnectionStatus ConnectionStatus { get; internal set; }
        public abstract string TimeZone { get; internal set; }
        public abstract string CurrentLogLevel { get; internal set; }
        
        public abstract Version ApplicationVersion { get; internal set; }
        public abstract Version FirmwareVersion { get; internal set; }
        public abstract Tuple<Version, Version> M4Version { get; internal set; }
        public abstract Version TunnelVersion { get; internal set; }

        /// <summary>
        /// Factory that builds a gateway from a connection mode and connection info; it is settable
        /// so code in this assembly can replace it.
        /// </summary>
        internal abstract Func<ConnectionMode, CentralConnectionInfo, IApiGateway> ApiGatewayProvider { get; set; }

        /// <summary>
        /// Returns null unless a derived class overrides it to expose a gateway it already holds.
        /// </summary>
        internal virtual IApiGateway ExistingTdsCentralUnitService => null;
        #endregion

        #region Public Fields
        public abstract string SerialNumber { get; }

        public abstract string CentralUnitName { get; }
        public abstract string IpAdres { get; }
        public abstract IDictionary<string,string> CentralUnitEnviroment { get; internal set; }
        public abstract int PortNumber { get; }
        public abstract Int32 TdsType { get; }
        public abstract int ProsoftCentralUnitId { get; }
        #endregion
        #region Public Methods

        public abstract Task RebootAsync();

        public abstract Task StartAsync(CancellationToken cancel, IDictionary<string, object> sessionInfo, IProgress<CommunicationState> processReport);
       
        public abstract Task StopAsync();

        public abstract void SwapCentralUnit(CentralUnit centralUnit);

        public abstract void Dispose();
        #endregion

        #region Public Properties
        public abstract IObservable<LogEntry> LogStream { get; }

        #endregion

        #region Private Properties
        /// <summary>
        /// Points the current CentralUnit at a new address and port. It writes through the abstract
        /// CentralUnit getter, so that getter must return a non-null object. The serial number is
        /// cleared to an empty string and the user and password to null, so the identity and
        /// credentials of the previous unit are not reused for the new address. Nothing here stops
        /// or restarts the connection.
        /// </summary>
        public void ChangeConnectionInfo(string ip, int port)
        {
            CentralUnit.SerialNumber = "";
            
            CentralUnit.User = null;
            CentralUnit.Password = null;
            CentralUnit.IpAdres = ip;
            CentralUnit.PortNr = port;
        }
        

        internal abstract SshClient SshClient { get; }
        internal abstract ScpClient ScpClient { get; }
        
        internal abstract ISshFingerProvider FingerProvider { get; }
        /// <summary>
        /// Defaults to false; only a derived class that overrides it reports a reboot in progress.
        /// </summary>
        internal virtual bool IsRebooting => false;
        #endregion
    }
}
