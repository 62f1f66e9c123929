/*
 * Reads the user behind the given credentials with a GET on the user path. Any XSRF cookie goes
 * into a token supplier the class holds itself, since it does not inherit the base class.
 */
using System.Net;
using System.Threading.Tasks;
using be.cyladex.cloud.Extensions;
using be.cyladex.cloud.Interfaces;
using be.cyladex.cloud.Models;
using RestSharp;

namespace be.cyladex.cloud.Rest
{
    public class CloudUserRestClient : ICloudUserDataSourceClient
    {
        private string _baseUrl;
        private string _userUrl;
        private IXsrfTokenSupplier _xrfTokenSupplier;

        public CloudUserRestClient(string baseUrl, string userUrl, IXsrfTokenSupplier tokenSupplier)
        {
            _baseUrl = baseUrl;
            _userUrl = userUrl;
            _xrfTokenSupplier = tokenSupplier;
        }

        public UserInfo GetUser(NetworkCredential credentials)
        {
            RestClient client = new RestClient(_baseUrl);
            RestRequest request = new RestRequest(_userUrl, Method.GET) { Credentials = credentials };

            return client.Execute(request).GetResult<UserInfo>(_xrfTokenSupplier);
        }

        public async Task<UserInfo> GetUserAsync(NetworkCredential credentials)
        {
            RestClient client = new RestClient(_baseUrl);
            RestRequest request = new RestRequest(_userUrl, Method.GET) { Credentials = credentials };

            // ConfigureAwait(false) lets the parsing continue off any captured context. Awaiting
            // also rethrows an exception from the task directly, not wrapped in an
            // AggregateException.
            IRestResponse response = await client.ExecuteGetTaskAsync(request).ConfigureAwait(false);
            return response.GetResult<UserInfo>(_xrfTokenSupplier);
        }
    }
}
