/*
 * Obtains a device JWT over AMQP, keeps it cached and refreshed, and releases it on disposal.
 * GetAccessTokenAsync holds a one-slot semaphore so that concurrent callers share one fetch. The
 * first caller publishes a request with the device id, user name, IP and OS name, then waits on
 * the received-message stream for the reply carrying the matching correlation id. The reply's
 * headers supply the lifetime, token id and project id, and its body supplies the token. A timer
 * then sends refresh requests that swap the token in place; repeated or fatal refresh failures
 * report the error and clear the token, so the next caller fetches a new one.
 */
using System;
using System.ComponentModel;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Extensions;
using Cyladex.Doip.Connection.Extensions;
using RabbitMQ.Client;

namespace Cyladex.Doip.Connection.Core.Amqp
{
    internal sealed class AccessTokenSupplier : IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Starts with an empty handler so the event can be raised without a null check even when
        /// nobody has subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (a, e) => { };
        private readonly SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1);
        private readonly Action<Exception> _setLastException;
        private readonly string _requestTokenRoutingKey;
        private readonly string _refreshTokenRoutingKey;
        private readonly string _releaseTokenRoutingKey;
        /// <summary>
        /// Starts as an empty disposable so Dispose and ClearCurrentToken can dispose it before any
        /// refresh timer has been scheduled.
        /// </summary>
        private IDisposable _refreshToken = Disposable.Empty;
        private string _projectId;

        public string ProjectId
        {
            get => _projectId;
            set
            {
                // Raises PropertyChanged only on a real change; setting the same project id again
                // is silent.
                if (_projectId == value) return;
                _projectId = value;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(ProjectId)));
            }
        }

        private readonly Func<IModel> _connection;
        private readonly Func<string> _deviceIdSupplier;
        private readonly Func<string> _queueSupplier;
        private readonly string _exchangeName;

        private string _currentJwtToken;
        private string _currentJwtTokenId;

        /// <summary>
        /// Gets the a valid token
        /// </summary>
        public string CurrentToken => _currentJwtToken;

        /// <summary>
        /// Gets the a valid token id
        /// </summary>
        public string CurrentTokenId => _currentJwtTokenId;

        /// <summary>
        /// Counts transient refresh failures; once three have been counted, the next failure clears
        /// the token.
        /// </summary>
        private int retryCount = 0;


        public AccessTokenSupplier(Func<IModel> connection, string outExchange, Func<string> queueSupplier,long installationId, byte centralUnitNumber, IEnvironment environment, Func<string> deviceIdSupplier, Func<string> ipSupplier, IObservable<AmqpReceivedMessage> receivedStream, Action<Exception> setLastException)
        {
            _setLastException = setLastException;
            _connection = connection;
            _environment = environment;
            // Routing keys combine the installation id and the central unit number, e.g.
            // installation 42 and unit 1 give "42.1.oauth.req_new_token_for_device".
            _requestTokenRoutingKey = $"{installationId}.{centralUnitNumber}.oauth.req_new_token_for_device";
            _refreshTokenRoutingKey = $"{installationId}.{centralUnitNumber}.oauth.req_refresh_token";
            _releaseTokenRoutingKey = $"{installationId}.{centralUnitNumber}.oauth.trigger_release_token";
            _deviceIdSupplier = deviceIdSupplier;
            _queueSupplier = queueSupplier;
            _exchangeName = outExchange;
            _ipSupplier = ipSupplier;
            _receivedStream = receivedStream;
        }

        public void Dispose()
        {
            // The refresh timer is stopped before the release, so no tick can swap in a new token
            // while the current id is being released.
            _refreshToken?.Dispose();
            try
            {
                ReleaseAccessToken();
            }
            catch (Exception)
            {
                //AMQP connection is always on so if we can't release the token we ignore and keep disposing       
            }
        }

        /// <summary>
        /// Gets new access token that is asynchronous safe
        /// </summary>
        /// <param name="cancel">token that can be used to cancel the action</param>
        /// <returns></returns>
        public async Task<Tuple<string, string>> GetAccessTokenAsync(CancellationToken cancel)
        {
            // Only one caller at a time checks and fills the cache, so concurrent first calls
            // trigger a single request; cancel is not passed to this wait, only to the reply wait.
            await _semaphoreSlim.WaitAsync().ConfigureAwait(false);
            try
            {
                // The cached pair is returned as long as a token is held; only ClearCurrentToken
                // sets it back to null.
                if (_currentJwtToken != null) return new Tuple<string, string>(_currentJwtTokenId, _currentJwtToken);
                // GetNewJwtTokenAsync already stores the token, id and project id; this assignment
                // stores the same token again before listeners are notified.
                _currentJwtToken = await GetNewJwtTokenAsync(cancel).ConfigureAwait(false);
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(CurrentToken)));
                return new Tuple<string, string>(_currentJwtTokenId,_currentJwtToken);
            }
            finally
            {
                _semaphoreSlim.Release();
            }
        }

        private async Task<string> GetNewJwtTokenAsync(CancellationToken cancel)
        {
            // Read once and captured by the refresh timer, so every later refresh sends this
            // device id.
            var deviceId = _deviceIdSupplier();

            IObservable<Tuple<string, string, string, string>> tokenRecieved;

            //request jwt token
            try
            {
                var connection = _connection();

                var queue = _queueSupplier();

                var messageId = Guid.NewGuid().ToString();

                var header = connection.CreateBasicProperties();
                header.ReplyTo = queue;
                header.MessageId = messageId;
                // The reply is matched on CorrelationId, so a fresh GUID per request keeps replies
                // to other requests out.
                header.CorrelationId = messageId;

                // The body is four CRLF-separated lines: device id, user name, IP from the
                // supplier, OS name.
                var body = deviceId + "\r\n" + _environment.UserName + "\r\n" + _ipSupplier() + "\r\n" + _environment.OsName;
                // Keeps only the reply to this request, fails with a timeout if none arrives
                // within 5 seconds, maps it through GetToken (which throws on error headers) and
                // completes with the first match.
                tokenRecieved = _receivedStream
                    .Where(x => x.CorrelationId == messageId)
                    .Timeout(TimeSpan.FromSeconds(5))
                    .Select(x => GetToken(x))
                    .FirstAsync()
                    .WithCancellation(cancel);

                connection.BasicPublish(_exchangeName, _requestTokenRoutingKey, header, Encoding.UTF8.GetBytes(body));
            }
            catch (Exception e)
            {
                // Any failure up to and including the publish, such as a failing connection or
                // supplier, is wrapped under this message.
                throw new Exception("Failed to publish request to retrieve new token", e);
            }

            try
            {
                // The timeout, or an error reply thrown by GetToken, surfaces here and is wrapped
                // below.
                var result = await tokenRecieved;
                _currentJwtTokenId = result.Item2;
                _currentJwtToken = result.Item3;
                ProjectId = result.Item4;

                
                /*when licenses are quit and premium version is formatted after election
                 * the old valid token that still have 3 minutes to the next refresh will remain valid
                 * for the next 3 minutes the installer will not detect that the licenses quit
                 * because of this side effect we decrease the expiration time buy 2 seconds
                 */
                var expiresInSeconds = float.Parse(result.Item1);
                // The refresh interval is a third of the header value, in milliseconds, minus
                // 2000; e.g. "timeout-millis" 60000 gives Math.Round(20000) - 2000 = 18000 ms.
                var refreshTime = TimeSpan.FromMilliseconds(Math.Round(expiresInSeconds / 3) - 2000);
                // Ticks are not awaited, so a tick fires on schedule even if the previous refresh
                // is still waiting for its reply.
                _refreshToken = Observable
                    .Interval(refreshTime)
                    .Subscribe(async x => {
                        // Reads the id at tick time, so after a refresh changes it, the next tick
                        // refreshes the new id.
                        await RefreshJwtTokenAsync(_currentJwtTokenId, deviceId).ConfigureAwait(false);
                    });

                return _currentJwtToken;
            }
            catch (Exception e)
            {
                throw new Exception("Failed to retrieve new jwt token", e);
            }
        }

        private async Task RefreshJwtTokenAsync(string tokenId, string deviceId)
        {
            //request refresh jwt token
            try
            {
                var connection = _connection();

                var queue = _queueSupplier();

                var messageId = Guid.NewGuid().ToString();

                var header = connection.CreateBasicProperties();
                header.ReplyTo = queue;
                header.MessageId = messageId;
                header.CorrelationId = messageId;

                // Same correlation pattern as the initial request, but with a 4-second timeout and
                // no cancellation token.
                var tokenRecieved = _receivedStream
                    .Where(x => x.CorrelationId == messageId)
                    .Timeout(TimeSpan.FromSeconds(4))
                    .Select(x => GetToken(x))
                    .FirstAsync();

                var body = tokenId + "\r\n" + deviceId;
                connection.BasicPublish(_exchangeName, _refreshTokenRoutingKey, header, Encoding.UTF8.GetBytes(body));

                var result = await tokenRecieved;
                // Each field is swapped atomically on its own; a refresh neither raises
                // PropertyChanged nor changes ProjectId.
                Interlocked.Exchange(ref _currentJwtToken, result.Item3);
                Interlocked.Exchange(ref _currentJwtTokenId, result.Item2);
            }
            catch (CyladexLicenseException ex)
            {
                // License errors from GetToken are reported, but the current token stays in place
                // and the timer keeps running.
                _setLastException(ex);
            }
            catch (Exception e)
            {
                // The token is cleared when three failures were already counted, when the message
                // says the JWT token was not found, or when the device is not registered; any
                // other failure only increments the counter, e.g. a first timeout leaves the token
                // as it is.
                if (!(retryCount < 3 && !e.Message.Contains("JWT Token not found")) || e.Message.Contains("is not registered in the system"))
                {
                    _setLastException(e);
                    // Clearing stops the timer and nulls the token, so the next
                    // GetAccessTokenAsync requests a new one.
                    this.ClearCurrentToken();
                }
                else
                    retryCount++;
            }
        }

        public void ClearCurrentToken()
        {
            _refreshToken?.Dispose();
            Interlocked.Exchange(ref _currentJwtToken, null);
            Interlocked.Exchange(ref _currentJwtTokenId, null);
            PropertyChanged(this, new PropertyChangedEventArgs(nameof(CurrentToken)));
        }

        private void ReleaseAccessToken()
        {
            // Nothing is released without a token id; the body is the raw id, sent with no message
            // properties.
            if (CurrentTokenId == null) return;
            var connection = _connection();
            connection.BasicPublish(_exchangeName, _releaseTokenRoutingKey, null, Encoding.UTF8.GetBytes(CurrentTokenId));
            // Runs after the publish, so a publish that throws leaves the token in place and the
            // exception goes to the caller.
            ClearCurrentToken();
        }

        private Tuple<string, string, string, string> GetToken(AmqpReceivedMessage e)
        {
            // Throws for error replies before any header is read; the exception travels through
            // the observable to whoever awaits it.
            e.Headers.ThrowErrorMessageIfPresent();

            var timeoutMillis = e.Headers["timeout-millis"]; //10000
            var jwtTokenId = e.Headers["jwtId"];//uuid
            var jwtToken = Encoding.UTF8.GetString(e.Body);
            var projectId = e.Headers["project-id"];
            // Tuple order is header lifetime, token id, token body, project id, which callers read
            // as Item1 to Item4.
            return new Tuple<string, string, string, string>(timeoutMillis, jwtTokenId, jwtToken, projectId);
        }

        private readonly IObservable<AmqpReceivedMessage> _receivedStream;
        private readonly IEnvironment _environment;
        private Func<string> _ipSupplier;

        /// <summary>
        /// Raises PropertyChanged with whatever sender and property name the caller supplies.
        /// </summary>
        public void FirePropertieChanged(object sender,string propertie)
        {
            PropertyChanged(sender, new PropertyChangedEventArgs(propertie));
        }
    }
}
