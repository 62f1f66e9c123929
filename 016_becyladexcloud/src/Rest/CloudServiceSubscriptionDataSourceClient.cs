/*
 * Lists the services open for subscription, with their system requirements, by a GET on the
 * service path with the caller's credentials. Results pass through GetResult, so error codes throw
 * and any XSRF-TOKEN cookie updates the shared supplier. The same path serves as the base class's
 * token resource.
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
    public class CloudServiceSubscriptionDataSourceClient : CloudXrfRestClientBase, ICloudServiceSubscriptionDataSourceClient
    {
        private string _baseUrl;
        private string _serviceResourceUrl;

        public CloudServiceSubscriptionDataSourceClient(string baseUrl, string serviceUrl, IXsrfTokenSupplier tokenSupplier)
        : base(tokenSupplier, serviceUrl)
        {
            _baseUrl = baseUrl;
            _serviceResourceUrl = serviceUrl;
        }

        public IEnumerable<ServiceSubscriptionDetailInfo> GetServiceSubscriptions(NetworkCredential credentials)
        {
            RestClient client = new RestClient(_baseUrl);
            RestRequest request = new RestRequest(_serviceResourceUrl, Method.GET) { Credentials = credentials };
            IRestResponse response = client.Execute(request);

            // An error status throws HttpException here, before the cookie on that response is
            // read.
            return response.GetResult<List<ServiceSubscriptionDetailInfo>>(_xrfTokenSupplier);
        }

        public Task<IEnumerable<ServiceSubscriptionDetailInfo>> GetServiceSubscriptionsAsync(NetworkCredential credentials)
        {
            RestClient client = new RestClient(_baseUrl);
            RestRequest request = new RestRequest(_serviceResourceUrl, Method.GET) { Credentials = credentials };

            return client.ExecuteGetTaskAsync(request).ContinueWith(result =>
            {
                // If the request faulted, its AggregateException is rethrown and the returned task
                // faults. A completed request is parsed the same way as in the synchronous call.
                var no_problem = result.Exception == null;
                if (no_problem)
                {
                    return result.Result.GetResult<IEnumerable<ServiceSubscriptionDetailInfo>>(_xrfTokenSupplier);
                }
                else
                {
                    throw result.Exception;
                }
            });
        }
    }
}
