/*
 * Gets a JWT from an authorization server through a challenge-response handshake, caches it, keeps
 * it alive with a periodic refresh, and releases it on disposal. GetAccessTokenAsync is the entry
 * point. It returns the cached id and token, or runs GetNewJwtTokenAsync. That method GETs a salt,
 * solves it with the challenge protocol, POSTs the answer, then reads the refresh and release
 * paths and the gRPC port from the response headers. It also starts an Rx timer that calls
 * RefreshJwtTokenAsync. Repeated refresh failures lead to ClearCurrentToken, so the next
 * GetAccessTokenAsync call runs the handshake again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Cyladex.Doip.Connection.Authentication;
using Cyladex.Doip.Connection.Core.Exceptions;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Reactive.Disposables;
using System.ComponentModel;

namespace Cyladex.Doip.Connection.Core.Grpc
{
    internal sealed class AccessTokenSupplier : IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// The empty default handler lets every raise below invoke PropertyChanged without a null
        /// check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (a, e) => { };
        readonly Action<Exception> _setLastException;
        readonly IChallangeAuthenticationProtocol _challengeAuthenticationProtocol;
        readonly string _authorizeUrl;
        string _refreshTokenUrl;
        string _releaseTokenUrl;
        readonly Func<string> _clientSecretProvider;
        string _clientId;
        string _currentJwtToken;
        string _currentJwtTokenId;
        readonly HttpClient _httpClient;
        readonly IEnvironment _environment;
        /// <summary>
        /// Counts consecutive refresh failures other than CyladexLicenseException; a successful
        /// handshake or refresh resets it to 0.
        /// </summary>
        int _retryCount;
        string _projectId;
        byte _cuNumber;
        public Func<string> ClientSecretProvider => _clientSecretProvider;
        public IChallangeAuthenticationProtocol ChallengeAuthenticationProtocol => _challengeAuthenticationProtocol;
        public string AuthorizeUrl => _authorizeUrl;
        public string ClientId => _clientId;
        public int GrpcPort { get; private set; }
        public string CurrentToken
        {
            get { return _currentJwtToken; }
        }
        public string ProjectId
        {
            get { return _projectId; }
            set
            {
                // Assigning the current value raises no event.
                if (_projectId == value) return;
                _projectId = value;
                FirePropertieChanged(this, nameof(ProjectId));
            }
        }
        public byte CuNumber
        {
            get { return _cuNumber; }
            set
            {
                if (_cuNumber == value) return;
                _cuNumber = value;
                FirePropertieChanged(this, nameof(CuNumber));
            }
        }
        public string CurrentTokenId
        {
            get { return _currentJwtTokenId; }
        }
        /// <summary>
        /// Holds the refresh timer subscription; starting as Disposable.Empty lets Dispose and
        /// ClearCurrentToken dispose it before any token exists.
        /// </summary>
        IDisposable _refreshToken = Disposable.Empty;
        /// <summary>
        /// Limits GetAccessTokenAsync to one caller at a time, so concurrent first calls cannot
        /// start two handshakes.
        /// </summary>
        readonly SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1);

        public AccessTokenSupplier(string baseUrl, string authorizePath, string clientId, IChallangeAuthenticationProtocol challangeAuthenticationProtocol, Func<string> clientSecretProvider, Action<Exception> setLastException, IEnvironment environment)
        {
            _setLastException = setLastException;
            _httpClient = new HttpClient();
            // Every request, including refresh and release, fails after 3 seconds.
            _httpClient.Timeout = new TimeSpan(0, 0, 3);
            _httpClient.BaseAddress = new Uri(baseUrl);
            _clientSecretProvider = clientSecretProvider;
            _authorizeUrl = authorizePath;
            _clientId = clientId;
            _challengeAuthenticationProtocol = challangeAuthenticationProtocol;
            _environment = environment;
        }

        public void Dispose()
        {
            // Stops the refresh timer first, so no refresh runs while the token is being released.
            _refreshToken.Dispose();
            var task = ReleaseAccessTokenAsync();
            var counter = 0;
            // Blocks for at most 4 × 400 ms = 1.6 s waiting for the release POST, then disposes
            // the client whether or not it finished.
            while (task.IsCompleted == false && counter < 4)
            {
                Thread.Sleep(400);
                counter++;
            }
            _httpClient.Dispose();
        }

        public async Task<Tuple<string, string>> GetAccessTokenAsync(CancellationToken cancel)
        {
            await _semaphoreSlim.WaitAsync().ConfigureAwait(false);
            try
            {
                // A cached token is returned without contacting the server; only ClearCurrentToken
                // sets it back to null.
                if (_currentJwtToken != null)
                    return new Tuple<string, string>(_currentJwtTokenId, _currentJwtToken);
                _currentJwtToken = await GetNewJwtTokenAsync(cancel).ConfigureAwait(false);
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(CurrentToken)));
                return new Tuple<string,string>(_currentJwtTokenId, _currentJwtToken);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                _semaphoreSlim.Release();
            }
        }

        private async Task<string> GetNewJwtTokenAsync(CancellationToken cancel)
        {
            // The same session id goes on the salt GET and the challenge POST, which ties the two
            // requests together.
            string sessionId = Guid.NewGuid().ToString();
            var saltResponse = await _httpClient.GetAsync(_authorizeUrl + "?client_flow_type=challenge&client_id=" + _clientId + "&session_id=" + sessionId, cancel).ConfigureAwait(false);
            if (!saltResponse.IsSuccessStatusCode)
            {
                if (saltResponse.StatusCode == HttpStatusCode.ServiceUnavailable)
                    throw new TokenException(saltResponse.ReasonPhrase, saltResponse.StatusCode);
                else
                    throw new CyladexLicenseException(saltResponse.ReasonPhrase, saltResponse.StatusCode);
            }
            // HttpHeaders.GetValues throws when a header is absent, so response-path and
            // sign-function are required, while project-id and cu-number are read only if present.
            string challengeResponseUri = saltResponse.Headers.GetValues("response-path").First();
            string signMethode = saltResponse.Headers.GetValues("sign-function").First();
            string saltAsString = (await saltResponse.Content.ReadAsStringAsync().ConfigureAwait(false));
            if (saltResponse.Headers.Contains("project-id"))
                ProjectId = saltResponse.Headers.GetValues("project-id").First();
            if (saltResponse.Headers.Contains("cu-number"))
                CuNumber = byte.Parse(saltResponse.Headers.GetValues("cu-number").First());
            // The salt body is already read, so the response can be disposed before the challenge
            // is solved.
            saltResponse.Dispose();

            // The server sends the salt as Base64 and also names the signing method the protocol
            // must use.
            byte[] challengeResponse = _challengeAuthenticationProtocol.SolveChallenge(Convert.FromBase64String(saltAsString), _clientSecretProvider, signMethode);

            var content = new FormUrlEncodedContent(new[]
            {
                new KeyValuePair<string, string>("session_id", sessionId),
                new KeyValuePair<string, string>("user_name", _environment.UserName),
                new KeyValuePair<string, string>("os_name", _environment.OsName),
                new KeyValuePair<string, string>("machine_name", _environment.MachineName),
                new KeyValuePair<string, string>("challenge_response", Convert.ToBase64String(challengeResponse)),
            });
            // The server returns a path relative to the authorize path, so the two are
            // concatenated.
            string responsePath = _authorizeUrl + challengeResponseUri;
            using (var challengeResult = await _httpClient.PostAsync(responsePath, content).ConfigureAwait(false))
            {
                if (!challengeResult.IsSuccessStatusCode)
                {
                    if (challengeResult.StatusCode == HttpStatusCode.ServiceUnavailable)
                        throw new TokenException(challengeResult.ReasonPhrase, challengeResult.StatusCode);
                    else
                        throw new CyladexLicenseException(challengeResult.ReasonPhrase, challengeResult.StatusCode);
                }
                // All five headers read here are required, because GetValues throws on any missing
                // one.
                string timeout = challengeResult.Headers.GetValues("timeout-millis").First();
                string jwtId = challengeResult.Headers.GetValues("jwtId").First();
                _refreshTokenUrl = challengeResult.Headers.GetValues("refresh-token-path").First();
                _releaseTokenUrl = challengeResult.Headers.GetValues("release-token-path").First();
                GrpcPort = int.Parse(challengeResult.Headers.GetValues("grpc-port").First());
                string token = await challengeResult.Content.ReadAsStringAsync().ConfigureAwait(false);
                float timeoutAsLong = float.Parse(timeout);
                // The refresh period is a third of the token lifetime minus 2 s. For example,
                // "30000" gives 10000 − 2000 = 8000 ms, so a refresh happens several times before
                // expiry.
                TimeSpan interval = TimeSpan.FromMilliseconds(Math.Round(timeoutAsLong / 3f) - 2000);
                _currentJwtTokenId = jwtId;
                _retryCount = 0;
                // Each tick sends the jwtId captured here, even after a refresh replaces
                // _currentJwtTokenId. RefreshJwtTokenAsync catches its own exceptions, so the
                // async lambda does not fault the timer.
                _refreshToken = Observable.Interval(interval).Subscribe(async x => await RefreshJwtTokenAsync(jwtId).ConfigureAwait(false));
                return token;
            }
        }

        async Task RefreshJwtTokenAsync(string tokenId)
        {
            try
            {
                var content = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("grant_type", "refresh_token"),
                    new KeyValuePair<string, string>("token_id", tokenId),
                    new KeyValuePair<string, string>("client_secret", _clientSecretProvider()),
                });
                using (var jwtTokenResponse = await _httpClient.PostAsync(_refreshTokenUrl, content).ConfigureAwait(false))
                {
                    // Any non-success status becomes a CyladexLicenseException, which is reported
                    // but does not count as a retry and does not clear the token.
                    if (!jwtTokenResponse.IsSuccessStatusCode)
                        throw new CyladexLicenseException(await jwtTokenResponse.Content.ReadAsStringAsync().ConfigureAwait(false), jwtTokenResponse.StatusCode);
                    var restult = await jwtTokenResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                    var refreshTokenId = jwtTokenResponse.Headers.GetValues("jwtid").FirstOrDefault();
                    // The stored id changes only when the server returns a non-empty one.
                    if (!string.IsNullOrEmpty(refreshTokenId))
                        Interlocked.Exchange(ref _currentJwtTokenId, refreshTokenId);
                    Interlocked.Exchange(ref _currentJwtToken, restult);
                    _retryCount = 0;
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(CurrentToken)));
                }
            }
            catch (CyladexLicenseException ex)
            {
                _setLastException(ex);
            }
            catch (Exception ex)
            {
                // Failures are ignored once the token is already cleared.
                if (_currentJwtToken != null)
                {
                    // The check runs before the increment. Starting from 0, the first three
                    // failures raise _retryCount to 3, and the fourth clears the token. Either of
                    // the two server messages clears it at once.
                    if (_retryCount >= 3 || ex.Message.Contains("JWT Token not found") || ex.Message.Contains("is not registered in the system"))
                    {
                        _setLastException(ex);
                        ClearCurrentToken();
                    }
                    else
                    {
                        _retryCount++;
                    }
                }
            }
        }

        async Task ReleaseAccessTokenAsync()
        {

            // With no token there is nothing to release, so no request is sent.
            if (_currentJwtToken == null) return;
            var content = new FormUrlEncodedContent(new[]
            {
                new KeyValuePair<string, string>("token_id", _currentJwtTokenId),
                new KeyValuePair<string, string>("client_secret", _clientSecretProvider()),
            });
            var releaseTokenResponse = await _httpClient.PostAsync(_releaseTokenUrl, content).ConfigureAwait(false);
            releaseTokenResponse.Dispose();
            // Clears the token even when the release POST returned an error status.
            ClearCurrentToken();
        }

        public void ClearCurrentToken()
        {
            // Disposing the subscription stops the refresh timer; the next GetAccessTokenAsync
            // call then starts a fresh handshake and a new timer.
            _refreshToken.Dispose();
            Interlocked.Exchange(ref _currentJwtToken, null);
            Interlocked.Exchange(ref _currentJwtTokenId, null);
            PropertyChanged(this, new PropertyChangedEventArgs(nameof(CurrentToken)));
        }

        /// <summary>
        /// Used by the ProjectId and CuNumber setters; any property name can be passed.
        /// </summary>
        public void FirePropertieChanged(object sender, string propertie)
        {
            PropertyChanged(sender, new PropertyChangedEventArgs(propertie));
        }

    }
}
