/*
 * Wraps a CentralConnectionBase and passes nearly every property and call through to it, adding a
 * retry loop around connecting. StartAsync calls the inner StartAsync again and again, logging
 * each outcome and waiting between attempts. It stops on success, cancellation, disposal, a
 * permission denial, or a retry limit taken from runtimeInfo. After a successful connect it
 * listens to the inner PropertyChanged, so a drop to NOT_CONNECTED or FAILED_TO_CONNECT re-enters
 * StartAsync after a delay. The caller's runtimeInfo dictionary carries retryCount,
 * maximumRetries, retryDelayInMillis and lastException between caller and loop. A one-slot
 * semaphore lets only one loop run, and StopAsync cancels it through a linked token source.
 */
using be.cyladex.communication.Interfaces;
using be.cyladex.connection.Exceptions;
using be.cyladex.connection.Interfaces;
using be.cyladex.connection.Message;
using be.cyladex.connection.Query;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile;
using be.cyladex.nbtfile.doip;
using Renci.SshNet.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Cyladex.Doip.Connection;
using static System.Reactive.Linq.Observable;

namespace be.cyladex.connection
{
    public class RetryCentralConnection : ICentraleConnectionManager
    {
        private bool _isDisposed;
        private bool _isRetrying;
        /// <summary>
        /// Delay between attempts and before a reconnect. Each StartAsync resets it to
        /// _retryDelayInMillis, and an SSH authentication or SSDP mapping failure lowers it to 100
        /// ms for the rest of that run.
        /// </summary>
        private int _currentRetryDelayInMillis;
        private int _retryDelayInMillis;
        private readonly CentralConnectionBase _inner;
        /// <summary>
        /// Carries this wrapper's own log entries. It is one of the streams merged into LogStream.
        /// </summary>
        private System.Reactive.Subjects.Subject<LogEntry> _innerLogStream = new System.Reactive.Subjects.Subject<LogEntry>();
        /// <summary>
        /// A stream of log streams, flattened by Merge in the constructor, so any stream pushed
        /// into it feeds LogStream.
        /// </summary>
        private System.Reactive.Subjects.Subject<IObservable<LogEntry>> _logStreams = new System.Reactive.Subjects.Subject<IObservable<LogEntry>>();
        /// <summary>
        /// Filled only while runtimeInfo holds maximumRetries, and thrown as an AggregateException
        /// when that limit is hit.
        /// </summary>
        private readonly List<Exception> _excepetions = new List<Exception>();
        private IDisposable _logSubscription;
        /// <summary>
        /// The runtimeInfo dictionary from the latest StartAsync, reused by the disconnect handler
        /// when it reconnects.
        /// </summary>
        private IDictionary<string, object> _currentRuntimeInfo;
        /// <summary>
        /// Created anew by each StartAsync and linked to the caller's token. StopAsync cancels and
        /// disposes it.
        /// </summary>
        private CancellationTokenSource _cancellationToken;
        /// <summary>
        /// Held for the whole retry loop. A CurrentCount above zero means no loop is running.
        /// </summary>
        private readonly SemaphoreSlim _retryLoop = new SemaphoreSlim(1, 1);
        public string Id => _inner.Id;
        public CentralUnitCloudConnectionStatus CloudConnectionStatus => _inner.CloudConnectionStatus;
        public CentralUnitVersion CentralUnitVersion => _inner.CentralUnitVersion;
        public communication.ConnectionType ConnectionType => _inner.ConnectionType;
        public communication.ConnectionMode ConnectionMode => _inner.ConnectionMode;
        public ICentralUnitService CentralUnitService => _inner.CentralUnitService;
        public IApiGateway TdsCentralUnitService => _inner.TdsCentralUnitService;
        public IObservable<PermissionDeniedException> AbortEvents => _inner.AbortEvents;
        public IObservable<IRequestApproval> RequestApprovals => _inner.RequestApprovals;
        public IObservable<IPromptMessage> PromptMessages => _inner.PromptMessages;
        public IObservable<ConfigurationFileChangedEventArgs> ConfigurationChanges => _inner.ConfigurationChanges;
        /// <summary>
        /// The private setter writes through to the inner connection, so both objects always report
        /// the same status.
        /// </summary>
        public ConnectionStatus ConnectionStatus { get => _inner.ConnectionStatus; private set => _inner.ConnectionStatus = value; }
        public string SerialNumber => _inner.SerialNumber;
        public string CentralUnitName => _inner.CentralUnitName;
        public string IpAdres => _inner.IpAdres;
        public string TimeZone => _inner.TimeZone;
        public string CurrentLogLevel => _inner.CurrentLogLevel;
        public int PortNumber => _inner.PortNumber;
        /// <summary>
        /// Text used only in log messages. Tunnel mode names the serial number of CentralUnit;
        /// other modes show ip:port.
        /// </summary>
        private string ConnectionTarget => ConnectionMode == communication.ConnectionMode.Tunnel ? $"via remote tunnel (serial {CentralUnit.SerialNumber})" : $"on {IpAdres}:{PortNumber}";
        public int TdsType => _inner.TdsType;
        public CentralUnit CentralUnit => _inner.CentralUnit;
        public int ProsoftCentralUnitId => _inner.ProsoftCentralUnitId;
        /// <summary>
        /// A hot, published observable of all merged log streams. Entries pushed while nobody is
        /// subscribed are not replayed.
        /// </summary>
        public IObservable<LogEntry> LogStream { get; private set; }
        public CentralConnectionStatus State => _inner.State;
        public Version ApplicationVersion => _inner.ApplicationVersion;
        public Version FirmwareVersion => _inner.FirmwareVersion;
        public Version TunnelVersion => _inner.TunnelVersion;
        public Tuple<Version, Version> M4Version => _inner.M4Version;
        public IDictionary<string, string> CentralUnitEnviroment => _inner.CentralUnitEnviroment;
        /// <summary>
        /// Handlers are attached to the inner connection itself, so they see its notifications
        /// directly.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _inner.PropertyChanged += value; }
            remove { _inner.PropertyChanged -= value; }
        }

        public RetryCentralConnection(CentralConnectionBase inner)
        {
            _inner = inner;

            // Merge subscribes to every stream pushed into _logStreams, and Do writes each message
            // to the console once per entry.
            var innerLogStreamWrapped = _logStreams.Merge().Do(x => Console.WriteLine(x.Message));
            LogStream = innerLogStreamWrapped.Publish();
            // Connecting before the two OnNext calls below matters: _logStreams is a plain
            // Subject, so streams pushed before Merge is subscribed would be dropped.
            _logSubscription = ((System.Reactive.Subjects.IConnectableObservable<LogEntry>)LogStream).Connect();
            _logStreams.OnNext(_innerLogStream);
            _logStreams.OnNext(inner.LogStream);
        }

        public void ChangeConnectionInfo(string ip, int port)
        {
            _inner.ChangeConnectionInfo(ip, port);
        }

        public void Dispose()
        {
            // Makes a second Dispose a no-op.
            if(_isDisposed) { return; }

            _isDisposed = true;

            // Completes both subjects. Disposing _logSubscription then ends delivery even if the
            // inner log stream is still open.
            _logStreams.OnCompleted();
            _innerLogStream.OnCompleted();

            _logSubscription.Dispose();

            // Detached before the inner connection is disposed, so status changes caused by
            // disposal start no reconnect.
            _inner.PropertyChanged -= ConnectionStatus_PropertyChanged;
            _inner.Dispose();
        }

        public Task RebootAsync()
        {
            return _inner.RebootAsync();
        }

        public async Task StartAsync(CancellationToken cancel, IDictionary<string, object> runtimeInfo, IProgress<communication.CommunicationState> processReport)
        {
            // Makes StartAsync reentrancy-safe. A second call while a retry loop is running
            // returns at once instead of starting a parallel loop; a loop already cancelled is
            // waited for to end, so the call that cancelled it is not lost.
            if(_isRetrying && !_cancellationToken.IsCancellationRequested) { return; }
            // Waits for any earlier loop, for example a cancelled one, to finish its finally block
            // and release the slot.
            await _retryLoop.WaitAsync().ConfigureAwait(false);
            _isRetrying = true;

            // Linked so that either the caller's token or StopAsync cancels the attempts.
            _cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(cancel);
            // Marks the inner state Stopping at the moment of cancellation, which makes the
            // disconnect handler ignore later status changes.
            _cancellationToken.Token.Register(() => _inner.State = CentralConnectionStatus.Stopping);
            // Kept for the wait between attempts, as StopAsync disposes the source once cancelled.
            var token = _cancellationToken.Token;

            // runtimeInfo must contain retryDelayInMillis as a boxed int; the cast fails on any
            // other type.
            _retryDelayInMillis = (int)runtimeInfo["retryDelayInMillis"];
            _currentRuntimeInfo = runtimeInfo;
            _currentRetryDelayInMillis = _retryDelayInMillis;
            _inner.State = CentralConnectionStatus.Started;

            try
            {
                // Counts failed attempts of this run from zero.
                runtimeInfo["retryCount"] = 0;
                while(_isRetrying && !_cancellationToken.IsCancellationRequested && !_isDisposed)
                {
                    try
                    {
                        await _inner.StartAsync(_cancellationToken.Token, runtimeInfo, processReport).ConfigureAwait(false);
                        _innerLogStream.OnNext(new LogEntry(Origin.SSDP, "Connect", "CentralConnection", $"Connection sucessfuly established to central unit {CentralUnit.Nr} {ConnectionTarget}", LogLevel.INFO)
                        {
                            CreatedBy = Id,
                            CentralUnitIdentifier = ProsoftCentralUnitId.ToString()
                        });
                        // Subscribed only after a successful connect, so status changes during
                        // failed attempts never trigger the handler. StopAsync and the handler
                        // detach it again.
                        _inner.PropertyChanged += ConnectionStatus_PropertyChanged;
                        _currentRuntimeInfo["retryCount"] = 0;
                        // With maximumRetries removed, reconnects started later by the handler are
                        // not limited, because the limit check below requires the key.
                        _currentRuntimeInfo.Remove("maximumRetries");
                        break;
                    }
                    catch(PermissionDeniedException ex)
                    {
                        // A permission denial is not retried. The inner connection is stopped, the
                        // exception is published on AbortEvents, and it is rethrown past the loop
                        // so the finally block still runs.
                        runtimeInfo["lastException"] = ex;

                        _innerLogStream.OnNext(new LogEntry(Origin.SSDP, "Connect", "CentralConnection", $"Failed to Connect to central unit {CentralUnit.Nr} {ConnectionTarget}. {ex.GetFullMessage()}", ex.GetStackTraceIfUnexpected(), LogLevel.ERROR)
                        {
                            CreatedBy = Id,
                            CentralUnitIdentifier = ProsoftCentralUnitId.ToString()
                        });

                        await _inner.StopAsync().ConfigureAwait(false);
                        ((System.Reactive.Subjects.Subject<PermissionDeniedException>)_inner.AbortEvents).OnNext(ex);
                        throw;
                    }
                    catch(SshAuthenticationException sshEx)
                    {
                        // An SSH authentication failure is logged and retried after a short 100 ms
                        // wait.
                        runtimeInfo["lastException"] = sshEx;

                        _currentRetryDelayInMillis = 100;
                        _innerLogStream.OnNext(new LogEntry(Origin.SSDP, "Connect", "CentralConnection", $"Failed to Connect to central unit {CentralUnit.Nr} {ConnectionTarget}. {sshEx.GetFullMessage()}", sshEx.GetStackTraceIfUnexpected(), LogLevel.ERROR)
                        {
                            CreatedBy = Id,
                            CentralUnitIdentifier = ProsoftCentralUnitId.ToString()
                        });
                    }
                    catch(SsdpMappingException ssdpEx)
                    {
                        // Records the wrapped cause, logs the IP remapping at INFO level, and
                        // retries after 100 ms.
                        runtimeInfo["lastException"] = ssdpEx.InnerException;

                        _currentRetryDelayInMillis = 100;
                        _innerLogStream.OnNext(new LogEntry(Origin.SSDP, "Connect", "CentralConnection", $"Remapping of IP occured for central unit {CentralUnit.Nr} {ConnectionTarget}.", LogLevel.INFO)
                        {
                            CreatedBy = Id,
                            CentralUnitIdentifier = ProsoftCentralUnitId.ToString()
                        });
                    }
                    catch(OperationCanceledException)
                    {
                        // Rethrown to the outer catch, which also sets ConnectionStatus to
                        // NOT_CONNECTED.
                        _inner.State = CentralConnectionStatus.Stopped;
                        throw;
                    }
                    catch(Exception ex)
                    {
                        runtimeInfo["lastException"] = ex;

                        // Exceptions are collected only when a retry limit is set.
                        if(runtimeInfo.ContainsKey("maximumRetries"))
                        {
                            _excepetions.Add(ex);
                        }

                        // A reboot in progress takes precedence over a RebootException when the
                        // log message is chosen.
                        if(_inner.IsRebooting)
                        {
                            _innerLogStream.OnNext(new LogEntry(Origin.SSDP, "Connect", "CentralConnection", $"Waiting for central unit {CentralUnit.Nr} {ConnectionTarget} to come back after reboot. {ex.GetFullMessage()}", LogLevel.INFO)
                            {
                                CreatedBy = Id,
                                CentralUnitIdentifier = ProsoftCentralUnitId.ToString()
                            });
                        }
                        else if(ex is RebootException)
                        {
                            _innerLogStream.OnNext(new LogEntry(Origin.SSDP, "Connect", "CentralConnection", $"Connection to central unit {CentralUnit.Nr} {ConnectionTarget} was cancelled, reconnecting. {ex.GetFullMessage()}", LogLevel.INFO)
                            {
                                CreatedBy = Id,
                                CentralUnitIdentifier = ProsoftCentralUnitId.ToString()
                            });
                        }
                        else
                        {
                            _innerLogStream.OnNext(new LogEntry(Origin.SSDP, "Connect", "CentralConnection", $"Failed to Connect to central unit {CentralUnit.Nr} {ConnectionTarget}. {ex.GetFullMessage()}", ex.GetStackTraceIfUnexpected(), LogLevel.ERROR)
                            {
                                CreatedBy = Id,
                                CentralUnitIdentifier = ProsoftCentralUnitId.ToString()
                            });
                        }

                        // retryCount starts at 0, so the limit is compared against maximumRetries
                        // - 1. With maximumRetries 3: attempt one fails at count 0, attempt two at
                        // 1, and attempt three at 2 meets 2 >= 2 and throws, giving three attempts
                        // in total.
                        if(runtimeInfo.ContainsKey("maximumRetries") && ((int)runtimeInfo["retryCount"] >= ((int)runtimeInfo["maximumRetries"] - 1)))
                        {
                            _innerLogStream.OnNext(new LogEntry(Origin.SSDP, "Connect", "CentralConnection", $"Maximum retrys to Connect to central unit {CentralUnit.Nr} {ConnectionTarget} reached", LogLevel.INFO)
                            {
                                CreatedBy = Id,
                                CentralUnitIdentifier = ProsoftCentralUnitId.ToString()
                            });

                            throw new AggregateException(_excepetions);
                        }
                    }

                    // Checks the caller's original token. A cancellation from StopAsync is caught
                    // by the loop condition or by the delay below.
                    cancel.ThrowIfCancellationRequested();

                    runtimeInfo["retryCount"] = (int)runtimeInfo["retryCount"] + 1;
                    // Tells the caller that the loop is now waiting before its next attempt.
                    processReport.Report(communication.CommunicationState.WaitingForRetry);
                    // Uses the token saved earlier, so StopAsync ends the wait with a
                    // TaskCanceledException, which the catch below handles as an
                    // OperationCanceledException.
                    await Task.Delay(_currentRetryDelayInMillis, token).ConfigureAwait(false);
                }
            }
            catch(OperationCanceledException)
            {
                // Leaves both state and status showing a stopped, unconnected connection before
                // the exception is rethrown.
                _inner.State = CentralConnectionStatus.Stopped;
                this.ConnectionStatus = ConnectionStatus.NOT_CONNECTED;
                throw;
            }
            finally
            {
                _innerLogStream.OnNext(new LogEntry(Origin.SSDP, "Connect", "CentralConnection", $"Exit retry of connection for central unit {CentralUnit.Nr} {ConnectionTarget}", LogLevel.INFO)
                {
                    CreatedBy = Id,
                    CentralUnitIdentifier = ProsoftCentralUnitId.ToString()
                });

                // If the loop ended while still Started but not connected, for example because the
                // retry limit threw, the connection is stopped.
                if(_inner.State == CentralConnectionStatus.Started && (ConnectionStatus != ConnectionStatus.CONNECTED && ConnectionStatus != ConnectionStatus.RUNNING))
                {
                    await StopAsync().ConfigureAwait(false);
                }

                // Cleared before the release, so a StartAsync waiting on the semaphore sees a
                // finished loop.
                _isRetrying = false;
                _retryLoop.Release();
            }
        }

        public async Task StopAsync()
        {
            // Set first, so the disconnect handler ignores status changes caused by stopping.
            _inner.State = CentralConnectionStatus.Stopping;
            _isRetrying = false;

            _inner.PropertyChanged -= ConnectionStatus_PropertyChanged;
            
            try
            {
                // Cancelling a running loop is enough in that case. Its cancellation path stops
                // the inner connection. A loop that has already connected and finished is no
                // longer there to do so, and without an active token the inner connection is
                // stopped directly.
                if( _cancellationToken != null && !_cancellationToken.IsCancellationRequested)
                {
                    _cancellationToken.Cancel();
                    _cancellationToken.Dispose();
                    if(_retryLoop.CurrentCount > 0) { await _inner.StopAsync().ConfigureAwait(false); }
                }
                else
                {
                    await _inner.StopAsync().ConfigureAwait(false);
                }
            }
            catch(Exception) { await _inner.StopAsync().ConfigureAwait(false); }

            // Marked Stopped only after the inner stop has finished.
            _inner.State = CentralConnectionStatus.Stopped;
        }

        public void SwapCentralUnit(CentralUnit centralUnit)
        {
            _inner.SwapCentralUnit(centralUnit);
        }

        /// <summary>
        /// Runs on each inner PropertyChanged and reconnects only after an unexpected drop of
        /// ConnectionStatus. The checks are cheap early exits, repeated after the delay.
        /// </summary>
        private async void ConnectionStatus_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(_isDisposed) { return; }

            if(e.PropertyName != nameof(ConnectionStatus))
            {
                return;
            }

            if(_inner.State == CentralConnectionStatus.Stopped || _inner.State == CentralConnectionStatus.Stopping)
            {
                return;
            }

            if(_cancellationToken != null && _cancellationToken.IsCancellationRequested)
            {
                return;
            }

            // Only NOT_CONNECTED and FAILED_TO_CONNECT count as a disconnect.
            if(_inner.ConnectionStatus != ConnectionStatus.NOT_CONNECTED && _inner.ConnectionStatus != ConnectionStatus.FAILED_TO_CONNECT)
            {
                return;
            }

            if(_isRetrying) { return; }

            _innerLogStream.OnNext(new LogEntry(Origin.SSDP, "Connect", "CentralConnection", $"Unexpected disconnect occured on connection for central unit {CentralUnit.Nr} on IP {IpAdres}. Retry after delay", LogLevel.INFO)
            {
                CreatedBy = Id,
                CentralUnitIdentifier = ProsoftCentralUnitId.ToString()
            });

            // This wait has no token, so all conditions are checked again afterwards: a stop, a
            // disposal or another loop may have started in the meantime.
            await Task.Delay(_currentRetryDelayInMillis).ConfigureAwait(false);

            if(_isDisposed || _inner.State == CentralConnectionStatus.Stopped || _inner.State == CentralConnectionStatus.Stopping)
            {
                return;
            }

            if(_inner.ConnectionStatus != ConnectionStatus.NOT_CONNECTED && _inner.ConnectionStatus != ConnectionStatus.FAILED_TO_CONNECT)
            {
                return;
            }

            if(_isRetrying) { return; }

            // Detached before restarting, so status changes during the reconnect start no further
            // attempts. StartAsync attaches the handler again on success.
            _inner.PropertyChanged -= ConnectionStatus_PropertyChanged;

            try
            {
                _currentRuntimeInfo["retryCount"] = (int)_currentRuntimeInfo["retryCount"] + 1;
                // CancellationToken.None means only StopAsync, through the linked source, can
                // cancel this run. The new Progress instance discards the reports.
                await StartAsync(CancellationToken.None, _currentRuntimeInfo, new Progress<communication.CommunicationState>()).ConfigureAwait(false);
            }
            catch(Exception ex)
            {
                _innerLogStream.OnNext(new LogEntry(Origin.SSDP, "Connect", "CentralConnection", $"Unexpected error occured during retry for central unit {CentralUnit.Nr} on IP {IpAdres}. {ex.Message}", ex.StackTrace, LogLevel.ERROR)
                {
                    CreatedBy = Id,
                    CentralUnitIdentifier = ProsoftCentralUnitId.ToString()
                });

                _inner.PropertyChanged -= ConnectionStatus_PropertyChanged;
                // Re-enters the handler with a synthetic ConnectionStatus change, so the same
                // checks decide whether another delayed attempt is made.
                ConnectionStatus_PropertyChanged(this, new PropertyChangedEventArgs(nameof(ConnectionStatus)));
            }
        }
    }
}
