/*
 * Opens an SSH session to a relay server and exposes a local TCP listener whose traffic SSH.NET
 * forwards through that session to a port on the relay side. The constructor connects the client,
 * checks the host key when asked, and prepares the forwarded port. Start must follow construction:
 * it begins listening and marks the connection Connected. Session errors, listener errors and
 * Dispose set ConnectionStatus back to Closed, which raises PropertyChanged, and progress and
 * failures are pushed as LogEntry items onto LogStream, which Dispose completes.
 */
using be.cyladex.communication.Interfaces;
using be.cyladex.nbtbase.classes;
using Renci.SshNet;
using Renci.SshNet.Common;
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Reactive.Subjects;
using System.Threading;
using be.cyladex.nbtbase.interfaces;
using System.Diagnostics;

namespace be.cyladex.communication.connection
{
    public class SshLocalPortForwardingConnection : INotifyPropertyChanged, ILogProvider, IDisposable
    {
        public enum State
        {
            Connected,
            Closed

        }

        /// <summary>
        /// Raises PropertyChanged only on an actual change, so setting Closed while already Closed,
        /// as several teardown paths do, fires nothing.
        /// </summary>
        public State ConnectionStatus
        {
            get { return _connectionStatus; }
            private set
            {
                if (this._connectionStatus != value)
                {
                    _connectionStatus = value;
                    FirePropertyChanged("ConnectionStatus");
                }
            }
        }
        private State _connectionStatus = State.Closed;


        public event PropertyChangedEventHandler PropertyChanged;

        private SshClient _portForwardingTunnel;
        private ForwardedPortLocal _forwardedLocalPort;

        /// <summary>
        /// Replays entries from the last 30 seconds to each new subscriber, so a subscriber
        /// attaching shortly after the constructor still sees the tunnel-opened entry.
        /// </summary>
        ReplaySubject<LogEntry> _relayLogStream = new ReplaySubject<LogEntry>(window: TimeSpan.FromSeconds(30));


        public IObservable<LogEntry> LogStream { get { return _relayLogStream; } }
        private NetworkCredential SshRelayServerCredentials { get; set; }
        private SshTunnelInfo SshTunnelInfo { get; set; }
        private ISshFingerProvider SshFingerProvider { get; set; }
        private int ProsoftCentralUnitId { get; set; }
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Connects immediately, so a constructed instance holds an open SSH session. If Connect
        /// throws, the client is disposed and the exception propagates. The relay host comes from
        /// sshTunnelInfo, the login from sshRelayServerCredentials.
        /// </summary>
        public SshLocalPortForwardingConnection(ISshFingerProvider sshFingerProvider, NetworkCredential sshRelayServerCredentials, SshTunnelInfo sshTunnelInfo,
                                                bool useLocalhostAsBinding, bool verifyFingerPrint, int prosoftCentralUnitId)
        {
            this.ProsoftCentralUnitId = prosoftCentralUnitId;
            this.SshFingerProvider = sshFingerProvider;
            this.SshRelayServerCredentials = sshRelayServerCredentials;
            this.SshTunnelInfo = sshTunnelInfo;

            this._portForwardingTunnel = new SshClient(SshTunnelInfo.SshRelayServerName, SshRelayServerCredentials.UserName, SshRelayServerCredentials.Password)
            {
                KeepAliveInterval = TimeSpan.FromSeconds(10)
            };

            // The host key handler must be attached before Connect because the key is checked
            // during the handshake; when verifyFingerPrint is false the key is not checked here.
            if (verifyFingerPrint)
            {
                this._portForwardingTunnel.HostKeyReceived += PortForwardingTunnel_HostKeyReceived;
            }
            this._portForwardingTunnel.ErrorOccurred += PortForwardingTunnel_ErrorOccurred;

            try
            {
                this._portForwardingTunnel.Connect();
            }
            catch
            {
                this._portForwardingTunnel.Dispose();
                throw;
            }

            this._relayLogStream.OnNext(new LogEntry(Origin.System, "Connection", GetType().Name,
                                        String.Format("Opened SSH tunnel to server {0} on port {1}",
                                        _portForwardingTunnel.ConnectionInfo.Host,
                                        _portForwardingTunnel.ConnectionInfo.Port), LogLevel.INFO)
            {
                CentralUnitIdentifier = ProsoftCentralUnitId.ToString()
            });



            // Port 0 lets the operating system pick a free local port, which GetBoundPort reads
            // after Start. The destination is resolved from the relay server's side, so
            // "localhost" there means the relay server itself at SshRelayServerPort; otherwise the
            // target is SshRelayServerName at that port.
            if (useLocalhostAsBinding)
            {
                _forwardedLocalPort = new ForwardedPortLocal("localhost", 0, "localhost", (uint)SshTunnelInfo.SshRelayServerPort);
            }
            else
            {
                _forwardedLocalPort = new ForwardedPortLocal("localhost", 0, sshTunnelInfo.SshRelayServerName, (uint)SshTunnelInfo.SshRelayServerPort);
            }

            this._portForwardingTunnel.AddForwardedPort(_forwardedLocalPort);

            // A failure of the local listener only marks the connection Closed and logs an error;
            // the SSH session stays open.
            _forwardedLocalPort.Exception += (object sender, ExceptionEventArgs e) =>
            {
                ConnectionStatus = State.Closed;
                this._relayLogStream.OnNext(new LogEntry(Origin.System, "Connection", "SshLocalPortForwardingConnection", "Failed to open local portforwarding to tunnel server." + e.Exception.Message, e.Exception.StackTrace, LogLevel.ERROR));
            };
        }
        /// <summary>
        /// Reports Connected only after the listener has started; if the start throws, the status
        /// assignment is skipped and it stays Closed.
        /// </summary>
        public void Start()
        {
            _forwardedLocalPort.Start();
            this._relayLogStream.OnNext(new LogEntry(Origin.System, "Connection", GetType().Name,
                                        String.Format("Opened local listening port on {0} to forward traffic on remote port {1}. RelayServer= {2}",
                                        _forwardedLocalPort.BoundPort,
                                        _forwardedLocalPort.Port,
                                        SshTunnelInfo.SshRelayServerName), LogLevel.INFO)
            {
                CentralUnitIdentifier = ProsoftCentralUnitId.ToString()
            });

            ConnectionStatus = State.Connected;

        }


        /// <summary>
        /// Parses a colon-separated hex fingerprint: for example "0a:ff:10" becomes {0x0A, 0xFF,
        /// 0x10}. A segment that is not hex makes Convert.ToByte throw.
        /// </summary>
        static private byte[] ConvertFingerprintToByteArray(string fingerprint)
        {
            return fingerprint.Split(':').Select(s => Convert.ToByte(s, 16)).ToArray();
        }

        /// <summary>
        /// Tears down in order: detach the session handlers so teardown errors no longer reach
        /// them, stop and dispose the local port, remove it from the client and dispose the client,
        /// then complete LogStream. A call after disposal throws ObjectDisposedException.
        /// </summary>
        public void Dispose()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(ToString());
            }
            // If another thread holds the lock on this instance, the call returns at once without
            // disposing anything.
            if (!Monitor.TryEnter(this))
            {
                return;
            }
            try
            {
                try
                {
                    this._portForwardingTunnel.ErrorOccurred -= PortForwardingTunnel_ErrorOccurred;
                    this._portForwardingTunnel.HostKeyReceived -= PortForwardingTunnel_HostKeyReceived;

                    if (_forwardedLocalPort != null)
                    {
                        try
                        {
                            this._forwardedLocalPort.Stop();
                            this._forwardedLocalPort.Dispose();
                        }
                        catch (Exception ex)
                        {
                            this._relayLogStream.OnNext(new LogEntry(Origin.System, "Connection", GetType().Name, "Failed to stop local portforwarding. " + ex.Message, ex.StackTrace, LogLevel.ERROR));
                        }
                    }

                    if (this._portForwardingTunnel != null)
                    {
                        this._portForwardingTunnel.RemoveForwardedPort(_forwardedLocalPort);
                        this._portForwardingTunnel.Dispose();
                    }

                    _forwardedLocalPort = null;
                    _portForwardingTunnel = null;
                }
                catch (Exception)
                {
                    //ignored
                }

                // Completing the subject ends every LogStream subscription, so nothing more can be
                // logged through it.
                this._relayLogStream.OnCompleted();
            }
            finally
            {
                // Runs even when teardown fails: the instance is marked disposed, the lock is
                // released, and the switch to Closed fires PropertyChanged if the status was
                // Connected.
                IsDisposed = true;
                Monitor.Exit(this);
                this.ConnectionStatus = State.Closed;
            }
        }

        /// <summary>
        /// Both getters read the forwarded port, which Dispose sets to null, so they only work
        /// between construction and Dispose.
        /// </summary>
        public string GetBoundAdress()
        {
            return _forwardedLocalPort.BoundHost;
        }

        public int GetBoundPort()
        {
            return (int)_forwardedLocalPort.BoundPort;
        }

        private void PortForwardingTunnel_ErrorOccurred(object sender, ExceptionEventArgs e)
        {
            // The field is copied to a local so that Dispose nulling it between the check and the
            // log call does not matter. Nothing is logged once the instance is disposed.
            var tunnel = _portForwardingTunnel;
            if (!IsDisposed && tunnel != null)
            {
                this._relayLogStream.OnNext(new LogEntry(Origin.System, "Connection", GetType().Name,
                    String.Format("Recieved error on SSH tunnel to server {0} on port {1}. {2}",
                    tunnel.ConnectionInfo.Host,
                    tunnel.ConnectionInfo.Port,
                    e.Exception.Message), e.Exception.StackTrace, LogLevel.INFO)
                {
                    CentralUnitIdentifier = ProsoftCentralUnitId.ToString()
                });
            }


            try
            {
                // The local listener is stopped on every session error, and failures there are
                // ignored; the SSH client itself is left for Dispose.
                if (_forwardedLocalPort != null)
                {
                    _forwardedLocalPort.Stop();
                    _forwardedLocalPort.Dispose();
                }
            }
            catch (System.Exception)
            {
            }

            ConnectionStatus = State.Closed;
        }
        private void PortForwardingTunnel_HostKeyReceived(object sender, HostKeyEventArgs e)
        {
            // Trust the server only when its fingerprint matches the known one
            var fingerPrint = SshFingerProvider.GetSshFinger(SshTunnelInfo.SshRelayServerName, e.HostKeyName, Category.ServerName).Select(x => x.Item2).FirstOrDefault();
            // Takes the first fingerprint the provider returns for this relay host and key type;
            // with none, or an empty one, the key is rejected and a warning is logged.
            if (String.IsNullOrEmpty(fingerPrint))
            {
                this._relayLogStream.OnNext(new LogEntry(Origin.System, "Connection", GetType().Name,
                                        String.Format("No authentication information available to authenticate relay server {0}",
                                        _portForwardingTunnel.ConnectionInfo.Host), LogLevel.WARN)
                {
                    CentralUnitIdentifier = ProsoftCentralUnitId.ToString()
                }); ;

                e.CanTrust = false;
                return;
            }

            var convertedFingerPrint = ConvertFingerprintToByteArray(fingerPrint);

            // The comparison is byte by byte, so a fingerprint of a different length also fails.
            if (e.FingerPrint.SequenceEqual(convertedFingerPrint))
            {
                e.CanTrust = true;

            }
            else
            {
                e.CanTrust = false;
                this._relayLogStream.OnNext(new LogEntry(Origin.System, "Connection", GetType().Name,
                                        String.Format("Failed to authenticate SSH connection to server {0}",
                                        _portForwardingTunnel.ConnectionInfo.Host), LogLevel.WARN)
                {
                    CentralUnitIdentifier = ProsoftCentralUnitId.ToString()
                });

            }
        }
        private void FirePropertyChanged(string propertyName)
        {

            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
