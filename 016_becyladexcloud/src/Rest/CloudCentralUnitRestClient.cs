/*
 * Reads a central unit's details and its cloud connection status, and deletes its SSH tunnel
 * entry, each in a blocking and a task-based form. Every call builds a new RestClient on the base
 * URL and a request whose path is the central unit URL followed by the unit id. Only the delete
 * sends an XSRF token; it first fetches one through the base class when the shared token supplier
 * holds none. The reads send credentials alone. All responses go through GetResult with the token
 * supplier.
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
    public class CloudCentralUnitRestClient : CloudXrfRestClientBase, ICloudCentralUnitDataSourceClient
    {
        /// <summary>
        /// Root address that each RestClient is built on; the request paths below are relative to
        /// it.
        /// </summary>
        private string _baseUrl;
        /// <summary>
        /// Path prefix for central unit resources. The unit id is appended with no separator, so
        /// the prefix must end in one: "units/" and 42 give "units/42/", and the tunnel path
        /// becomes "units/42/ssh_tunnel/".
        /// </summary>
        private string _centralUnitUrl;
        /// <summary>
        /// Segment appended after the unit id for the status read; with "status/" the path becomes
        /// "units/42/status/".
        /// </summary>
        private string _statusUrl;

        /// <summary>
        /// The central unit URL goes to the base as well as being kept here. The token supplier is
        /// held by the base and read through the inherited _xrfTokenSupplier.
        /// </summary>
        public CloudCentralUnitRestClient(string baseUrl, string centralUnitUrl, string statusUrl, IXsrfTokenSupplier tokenSupplier)
            : base(tokenSupplier, centralUnitUrl)
        {
            _baseUrl = baseUrl;
            _centralUnitUrl = centralUnitUrl;
            _statusUrl = statusUrl;
        }

        public void DeleteCentralUnitTunnelInfo(long centralUnitId, NetworkCredential credentials)
        {
            var client = new RestClient(_baseUrl);

            // A token is fetched only when the supplier has none, so once set it is reused by
            // every later call that shares this supplier.
            if (String.IsNullOrEmpty(_xrfTokenSupplier.XsrfToken))
            {
                SetXsrfToken(client, credentials);
            }

            var request = new RestRequest(String.Format("{0}{1}/ssh_tunnel/", _centralUnitUrl, centralUnitId), Method.DELETE);
            request.Credentials = credentials;
            // The same token value is sent both as the X-XSRF-TOKEN header and as the XSRF-TOKEN
            // cookie.
            request.AddHeader("X-XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
            request.AddCookie("XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);

            // The response is checked the same way as the reads, so a failed delete is reported
            // to the caller.
            var response = client.Delete(request);
            response.GetResult<CentralUnitInfo>(_xrfTokenSupplier);
        }

        /// <summary>
        /// Chains three steps: an optional token fetch, the DELETE itself, and the response check.
        /// </summary>
        public Task DeleteCentralUnitTunnelInfoAsync(long centralUnitId, NetworkCredential credentials)
        {
            var client = new RestClient(_baseUrl);

            Task xsrfTask = null;
            if (String.IsNullOrEmpty(_xrfTokenSupplier.XsrfToken))
            {
                xsrfTask = SetXsrfTokenAsync(client, credentials);
            }
            else
            {
                // An already completed task lets the same continuation chain run whether or not a
                // token had to be fetched.
                xsrfTask = Task.FromResult(true);
            }

            return xsrfTask.ContinueWith(x =>
            {
                // ContinueWith runs even when the token fetch faulted. Rethrowing its
                // AggregateException faults this step, so the DELETE is never sent.
                if (x.Exception != null)
                    throw x.Exception;

                var request = new RestRequest(String.Format("{0}{1}/ssh_tunnel/", _centralUnitUrl, centralUnitId), Method.DELETE);
                request.JsonSerializer = new JsonSerializerAdapter();
                request.Credentials = credentials;
                request.AddHeader("X-XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
                request.AddCookie("XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);

                // The response is checked the same way as the reads, so a failed delete faults
                // the returned task.
                return client.ExecuteTaskAsync(request);
            }).Unwrap().ContinueWith(x =>
            {
                // Unwrap makes this continuation wait for the HTTP response itself, not just for
                // the inner task to be created. A fault from either earlier step arrives here and
                // is rethrown.
                if (x.Exception != null)
                    throw x.Exception;
                // Nothing is returned, so the task completes as soon as the check returns without
                // throwing.
                x.Result.GetResult<CentralUnitInfo>(_xrfTokenSupplier);
            });
        }

        /// <summary>
        /// A plain GET carrying credentials only; no XSRF token is fetched or attached for reads.
        /// </summary>
        public CentralUnitInfo GetCentralUnitDetails(long centralUnit, NetworkCredential credentials)
        {
            var client = new RestClient(_baseUrl);
            var request = new RestRequest(String.Format("{0}{1}/", _centralUnitUrl, centralUnit));
            request.Credentials = credentials;
            var response = client.Execute(request);
            return response.GetResult<CentralUnitInfo>(_xrfTokenSupplier);
        }

        public Task<CentralUnitInfo> GetCentralUnitDetailsAsync(long centralUnit, NetworkCredential credentials)
        {
            var client = new RestClient(_baseUrl);
            var request = new RestRequest(String.Format("{0}{1}/", _centralUnitUrl, centralUnit));
            request.Credentials = credentials;
            return client.ExecuteGetTaskAsync(request).
                                        ContinueWith(result =>
                                        {
                                            // A faulted request is rethrown from the continuation,
                                            // so the returned task faults with the first
                                            // AggregateException nested inside another.
                                            if (result.Exception == null)
                                                return result.Result.GetResult<CentralUnitInfo>(_xrfTokenSupplier);
                                            throw result.Exception;
                                        });
        }

        /// <summary>
        /// Same path shape as the details read, with the status segment added after the id.
        /// </summary>
        public bool IsCentralUnitConnectedToCloud(long centralUnitid, NetworkCredential credentials)
        {
            var client = new RestClient(_baseUrl);
            var request = new RestRequest(String.Format("{0}{1}/{2}", _centralUnitUrl, centralUnitid, _statusUrl));
            request.Credentials = credentials;
            var response = client.Execute(request);
            var status = response.GetResult<CentralUnitStatusResponseInfo>(_xrfTokenSupplier);
            // Of the parsed status, only the Connected flag is returned.
            return status.Connected;
        }

        /// <summary>
        /// Same request as the blocking form; parsing and the flag read run in the continuation.
        /// </summary>
        public Task<bool> IsCentralUnitConnectedToCloudAsync(long centralUnitid, NetworkCredential credentials)
        {
            var client = new RestClient(_baseUrl);
            var request = new RestRequest(String.Format("{0}{1}/{2}", _centralUnitUrl, centralUnitid, _statusUrl));
            request.Credentials = credentials;
            return client.ExecuteGetTaskAsync(request).
                                        ContinueWith(result =>
                                        {
                                            if (result.Exception == null)
                                            {
                                                var status = result.Result.GetResult<CentralUnitStatusResponseInfo>(_xrfTokenSupplier);
                                                return status.Connected;
                                            }
                                            throw result.Exception;
                                        });
        }
    }
}
