/*
 * Adds and reads installation channel records in the cloud via RestSharp, in blocking and
 * task-based forms. Each call starts a new RestClient on the base URL. The add calls and the
 * blocking read first make sure the shared token supplier holds an XSRF token, fetching one
 * through the base class when it is empty, and send it as both header and cookie. The asynchronous
 * read sends credentials only. Every response is parsed into a ChannelInfo by GetResult with the
 * token supplier.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using be.cyladex.cloud.Extensions;
using be.cyladex.cloud.Interfaces;
using be.cyladex.cloud.Models;
using RestSharp;

namespace be.cyladex.cloud.Rest
{
    public class CloudInstallationChannelRestClient : CloudXrfRestClientBase, ICloudInstallationChannelDataSourceClient
    {
        /// <summary>
        /// Root address for every RestClient built here.
        /// </summary>
        private string _baseUrl;
        /// <summary>
        /// Prefix for channel paths. The installation id and a slash are appended by concatenation,
        /// so "channels/" and 5 give "channels/5/".
        /// </summary>
        private string _channelUrl;

        public CloudInstallationChannelRestClient(string baseUrl, string channelUrl, IXsrfTokenSupplier tokenSupplier)
            :base(tokenSupplier, channelUrl)
        {
            _baseUrl = baseUrl;
            _channelUrl = channelUrl;
        }

        /// <summary>
        /// Posts the channel as JSON and returns the ChannelInfo parsed from the reply.
        /// </summary>
        public ChannelInfo AddChannelInfo(ChannelInfo channelInfo, NetworkCredential credentials)
        {
            var client = new RestClient(_baseUrl);

            if (String.IsNullOrEmpty(_xrfTokenSupplier.XsrfToken))
            {
                SetXsrfToken(client, credentials);
            }

            var request = new RestRequest(_channelUrl, Method.POST);
            // Assigned before AddJsonBody so that the channel is serialized with this adapter.
            request.JsonSerializer = new JsonSerializerAdapter();

            request.Credentials = credentials;
            request.AddHeader("X-XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
            request.AddCookie("XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);

            request.AddJsonBody(channelInfo);
            var response = client.Post(request);

            return response.GetResult<ChannelInfo>(_xrfTokenSupplier);
        }

        /// <summary>
        /// Chains an optional token fetch, the POST, and parsing; a fault at any step faults the
        /// returned task.
        /// </summary>
        public Task<ChannelInfo> AddChannelInfoAsync(ChannelInfo channelInfo, NetworkCredential credentials)
        {
            var client = new RestClient(_baseUrl);

            Task xsrfTask = null;
            if (String.IsNullOrEmpty(_xrfTokenSupplier.XsrfToken))
            {
                xsrfTask = SetXsrfTokenAsync(client, credentials);
            }
            else
            {
                // A completed task keeps the same continuation path when a token is already
                // present.
                xsrfTask = Task.FromResult(true);
            }

            return xsrfTask.ContinueWith(x =>
            {
                // A failed token fetch is rethrown so that no POST is sent.
                if(x.Exception != null)
                    throw x.Exception;

                var request = new RestRequest(_channelUrl, Method.POST);
                request.JsonSerializer = new JsonSerializerAdapter();
                request.Credentials = credentials;
                request.AddHeader("X-XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
                request.AddCookie("XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
                request.AddJsonBody(channelInfo);

                return client.ExecutePostTaskAsync(request);
            }).Unwrap().ContinueWith(x =>
            {
                // Unwrap makes this wait for the POST's response, and earlier faults are rethrown
                // here.
                if (x.Exception != null)
                    throw x.Exception;
                return x.Result.GetResult<ChannelInfo>(_xrfTokenSupplier);
            });
        }

        /// <summary>
        /// Unlike the task-based read, this GET first makes sure a token exists and attaches it as
        /// both header and cookie.
        /// </summary>
        public ChannelInfo GetChannelInfo(long installationId, NetworkCredential credentials)
        {
            var client = new RestClient(_baseUrl);

            if (String.IsNullOrEmpty(_xrfTokenSupplier.XsrfToken))
            {
                SetXsrfToken(client, credentials);
            }

            var request = new RestRequest(_channelUrl + installationId.ToString() + "/", Method.GET);
            request.JsonSerializer = new JsonSerializerAdapter();
            request.Credentials = credentials;
            request.AddHeader("X-XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
            request.AddCookie("XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);

            var response = client.Get(request);
            return response.GetResult<ChannelInfo>(_xrfTokenSupplier);
        }

        /// <summary>
        /// Sends the GET with credentials only; parsing runs in the continuation.
        /// </summary>
        public Task<ChannelInfo> GetChannelInfoAsync(long installationId, NetworkCredential credentials)
        {
            var client = new RestClient(_baseUrl);
            var request = new RestRequest(_channelUrl + installationId.ToString() + "/");
            request.Credentials = credentials;
            return client.ExecuteGetTaskAsync(request).
                                        ContinueWith(result =>
                                        {
                                            // A faulted GET is rethrown, so the task faults with
                                            // its AggregateException nested inside another.
                                            if (result.Exception == null)
                                                return result.Result.GetResult<ChannelInfo>(_xrfTokenSupplier);
                                            throw result.Exception;
                                        });
        }
    }
}
