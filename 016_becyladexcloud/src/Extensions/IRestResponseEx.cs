/*
 * Turns RestSharp responses into typed results. Validate throws for transport failures and HTTP
 * error codes, and SetXsrfToken copies the XSRF-TOKEN cookie into a shared IXsrfTokenSupplier.
 * GetResult runs these steps and then deserializes the body with Json.NET. Because validation runs
 * first, an error response throws before any cookie it carries is stored.
 */
using System;
using Newtonsoft.Json;
using be.cyladex.cloud.Models;
using RestSharp;
using System.Web;
using be.cyladex.cloud.Interfaces;
using System.Linq;

namespace be.cyladex.cloud.Extensions
{
    public static class IRestResponseEx
    {
        public static T GetResult<T>(this IRestResponse restResponse, IXsrfTokenSupplier xsrfTokenSupplier)
        {
            if (restResponse == null) throw new ArgumentNullException(nameof(restResponse));
            if (xsrfTokenSupplier == null) throw new ArgumentNullException(nameof(xsrfTokenSupplier));

            restResponse.Validate();
            restResponse.SetXsrfToken(xsrfTokenSupplier);
            return JsonConvert.DeserializeObject<T>(restResponse.Content);
        }

        public static T GetResult<T>(this IRestResponse restResponse)
        {
            if (restResponse == null) throw new ArgumentNullException(nameof(restResponse));

            restResponse.Validate();
            return JsonConvert.DeserializeObject<T>(restResponse.Content);
        }

        public static void SetXsrfToken(this IRestResponse restResponse, IXsrfTokenSupplier xsrfTokenSupplier)
        {
            if (restResponse == null) throw new ArgumentNullException(nameof(restResponse));
            if (xsrfTokenSupplier == null) throw new ArgumentNullException(nameof(xsrfTokenSupplier));

            // If a response has no cookies, or none named exactly XSRF-TOKEN, the token already
            // held stays unchanged.
            if (restResponse.Cookies == null) return;

            RestResponseCookie cookie = restResponse.Cookies.FirstOrDefault(x => x.Name == "XSRF-TOKEN");

            if (cookie == null) return;

            xsrfTokenSupplier.XsrfToken = cookie.Value;
        }

        public static void Validate(this IRestResponse restResponse)
        {
            if (restResponse == null) throw new ArgumentNullException(nameof(restResponse));
            // Transport failures with no HTTP answer are rethrown as they are, before the status
            // code is checked.
            if (restResponse.ErrorException != null) throw restResponse.ErrorException;
            // Codes below 400, including redirects, pass without error.
            if ((int) restResponse.StatusCode >= 400)
            {
                string message = null;
                // The message falls back in order: the JSON error body's Message, then
                // StatusDescription, then the bare code. For example, a 404 with an empty body and
                // no description yields "HTTP 404".
                if (restResponse.ContentType != null && restResponse.ContentType.ToLower().Contains("json"))
                {
                    message = JsonConvert.DeserializeObject<ErrorResponse>(restResponse.Content)?.Message;
                }

                if (string.IsNullOrWhiteSpace(message))
                {
                    message = restResponse.StatusDescription;
                }

                if (string.IsNullOrWhiteSpace(message))
                {
                    message = $"HTTP {(int) restResponse.StatusCode}";
                }

                throw new HttpException(message, (int) restResponse.StatusCode);
            }
        }
    }
}
