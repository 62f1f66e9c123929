/*
 * Fetches cloud metadata with a GET to the base URL plus the joined meta and hello paths. It sends
 * no credentials and does no XSRF handling.
 */
using be.cyladex.cloud.Extensions;
using be.cyladex.cloud.Interfaces;
using be.cyladex.cloud.Models;
using RestSharp;

namespace be.cyladex.cloud.Rest
{
    public class CloudMetaDataSourceClient : ICloudMetaDataSourceClient
    {
        private string _baseUrl;
        private string _metaUrl;
        private string _helloUrl;

        public CloudMetaDataSourceClient(string baseUrl, string metaUrl, string helloUrl)
        {
            _baseUrl = baseUrl;
            _metaUrl = metaUrl;
            _helloUrl = helloUrl;
        }

        public CloudDataInfo GetCloudDataInfo()
        {
            RestClient client = new RestClient(_baseUrl);
            // The two paths are joined with no separator added, so "meta/" and "hello" give
            // "meta/hello".
            RestRequest request = new RestRequest($"{_metaUrl}{_helloUrl}", Method.GET);
            
            return client.Execute(request).GetResult<CloudDataInfo>();
        }
    }
}
