/*
 * Base for clients that share an IXsrfTokenSupplier. Its helpers GET a fixed resource path only to
 * capture that response's XSRF-TOKEN cookie.
 */
using System.Net;
using be.cyladex.cloud.Extensions;
using be.cyladex.cloud.Interfaces;
using be.cyladex.cloud.Rest;
using RestSharp;
using System.Threading.Tasks;

namespace be.cyladex.cloud.Rest
{
    public abstract class CloudXrfRestClientBase
    {
        private string _baseResourceUrl;
        protected IXsrfTokenSupplier _xrfTokenSupplier;

        protected CloudXrfRestClientBase(IXsrfTokenSupplier xrfTokenSupplier, string baseResourceUrl)
        {
            _baseResourceUrl = baseResourceUrl;
            _xrfTokenSupplier = xrfTokenSupplier;
        }

        protected void SetXsrfToken(RestClient client, NetworkCredential credentials)
        {
            RestRequest request = new RestRequest(_baseResourceUrl, Method.GET) { Credentials = credentials };
            // The response is not validated, so a cookie is taken even from an error status.
            client.Execute(request).SetXsrfToken(_xrfTokenSupplier);
        }

        protected Task SetXsrfTokenAsync(RestClient client, NetworkCredential credentials)
        {
            RestRequest request = new RestRequest(_baseResourceUrl, Method.GET) { Credentials = credentials };
            // Reading x.Result rethrows a faulted request's exception, so the returned task faults
            // and the token is left untouched.
            return client.ExecuteGetTaskAsync(request).ContinueWith(x => x.Result.SetXsrfToken(_xrfTokenSupplier));
        }
    }
}
