/*
 * Declares the contract that every central unit connection meets: read-only identity, state and
 * version properties, two service handles, five observable streams, and the calls that start,
 * stop, reboot or retarget the connection. Because it extends INotifyPropertyChanged, a holder can
 * watch property changes. Because it extends IDisposable, the connection is released with Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.communication;
using be.cyladex.communication.Interfaces;
using be.cyladex.connection.Exceptions;
using be.cyladex.connection.Message;
using be.cyladex.connection.Query;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using Cyladex.Doip.Connection;

namespace be.cyladex.connection.Interfaces
{
    /// <summary>
    /// One connection to a central unit: its state, the services reached through it and the
    /// streams it raises. Local, retrying and proxy connections all stand behind it.
    /// </summary>
    public interface ICentraleConnectionManager : INotifyPropertyChanged, IDisposable
    {
        string Id { get; }
        CentralUnit CentralUnit { get; }
        string CentralUnitName { get; }
        CentralConnectionStatus State { get; }
        CentralUnitCloudConnectionStatus CloudConnectionStatus { get; }
        CentralUnitVersion CentralUnitVersion { get; }
        ConnectionType ConnectionType { get; }
        ConnectionMode ConnectionMode { get; }
        ConnectionStatus ConnectionStatus { get; }

        ICentralUnitService CentralUnitService { get; }
        IApiGateway TdsCentralUnitService { get; }

        /// <summary>
        /// Each item is a PermissionDeniedException, so a subscriber reads the refusal text from
        /// the item's Message.
        /// </summary>
        IObservable<PermissionDeniedException> AbortEvents { get; }
        /// <summary>
        /// Each item is a question that the subscriber answers by calling SetApproval on it.
        /// </summary>
        IObservable<IRequestApproval> RequestApprovals { get; }
        IObservable<IPromptMessage> PromptMessages { get; }
        IObservable<ConfigurationFileChangedEventArgs> ConfigurationChanges { get; }
        IObservable<LogEntry> LogStream { get; }

        string TimeZone { get; }
        string CurrentLogLevel { get; }
        Version ApplicationVersion { get; }
        Version FirmwareVersion { get; }
        Tuple<Version, Version> M4Version { get; }
        Version TunnelVersion { get; }
        IDictionary<string, string> CentralUnitEnviroment { get; }

        Task RebootAsync();
        /// <summary>
        /// Takes a token that cancels the start, a session dictionary keyed by string, and a
        /// progress sink that receives CommunicationState values.
        /// </summary>
        Task StartAsync(CancellationToken cancel, IDictionary<string, object> sessionInfo, IProgress<CommunicationState> processReport);
        Task StopAsync();
        void SwapCentralUnit(CentralUnit centralUnit);
        /// <summary>
        /// Takes the address as text and the port as an int.
        /// </summary>
        void ChangeConnectionInfo(string ip, int port);
    }
}
