/*
 * Queries the SSH relay service for a reverse tunnel endpoint and for relay server fingerprints,
 * sending the caller's credentials. GetResult stores any XSRF cookie in the shared token supplier.
 * Each call builds a fresh RestClient on the base URL, and the base class receives the fingerprint
 * path as its token resource.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using be.cyladex.cloud.Extensions;
using be.cyladex.cloud.Interfaces;
using be.cyladex.cloud.Models;
using RestSharp;

namespace be.cyladex.cloud.Rest
{
    public sealed class CloudRelayServerRestClient : CloudXrfRestClientBase, ICloudRelayServerDataSourceClient
    {
        private string _baseUrl;
        private string _sshResourceUrl;
        private string _fingerUrl;

        public CloudRelayServerRestClient(string baseUrl, string sshResourceUrl, string fingerUrl, IXsrfTokenSupplier tokenSupplier) 
        : base(tokenSupplier, $"{sshResourceUrl}{fingerUrl}")
        {
            _baseUrl = baseUrl;
            _sshResourceUrl = sshResourceUrl;
            _fingerUrl = fingerUrl;
        }

        public ReverseTunnelProperties GetReverseTunnelProperties(NetworkCredential credentials)
        {
            RestClient client = new RestClient(_baseUrl);
            // The tunnel endpoint is the ssh path followed by "next/", such as "ssh/next/".
            RestRequest request = new RestRequest($"{_sshResourceUrl}next/", Method.GET) {Credentials = credentials};
            return client.Execute(request).GetResult<ReverseTunnelProperties>(_xrfTokenSupplier);
        }

		public IEnumerable<SshServerInfo> GetSshRelayServerFingerPrints(NetworkCredential credentials)
        {
            RestClient client = new RestClient(_baseUrl);
            RestRequest request = new RestRequest($"{_sshResourceUrl}{_fingerUrl}", Method.GET) { Credentials = credentials };
            return client.Execute(request).GetResult<List<SshServerInfo>>(_xrfTokenSupplier);
        }

        public Task<IEnumerable<SshServerInfo>> GetSshRelayServerFingerPrintsAsync(NetworkCredential credentials)
        {
            RestClient client = new RestClient(_baseUrl);
            RestRequest request = new RestRequest($"{_sshResourceUrl}{_fingerUrl}", Method.GET) { Credentials = credentials };

            return client.ExecuteGetTaskAsync(request).ContinueWith(result =>
            {
                // If the request faulted, the continuation rethrows its AggregateException, so the
                // returned task faults with that exception nested inside. Otherwise the response
                // is validated and parsed.
                if (result.Exception != null) throw result.Exception;
                // Json.NET fills the IEnumerable result with a list, the same type the synchronous
                // version asks for explicitly.
                return result.Result.GetResult<IEnumerable<SshServerInfo>>(_xrfTokenSupplier);
            });
        }
    }
}
