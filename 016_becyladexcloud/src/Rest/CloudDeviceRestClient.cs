/*
 * Creates, reads and deletes devices in the cloud through RestSharp, each in a blocking and a
 * task-based form. Each call builds a new RestClient on the base URL. The add and delete calls
 * first make sure the shared token supplier holds an XSRF token, fetching one through the base
 * class when it is empty, and then send it as both header and cookie. Device paths are the device
 * URL followed by the id and a slash. Most responses are parsed by GetResult with the token
 * supplier; the asynchronous delete lets RestSharp deserialize the body instead.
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
    public class CloudDeviceRestClient : CloudXrfRestClientBase, ICloudDeviceDataSourceClient
    {
        /// <summary>
        /// Root address for every RestClient built here.
        /// </summary>
        private string _baseUrl;
        /// <summary>
        /// Prefix used for the POST and, with the id appended, for single-device paths: "devices/"
        /// and 7 give "devices/7/".
        /// </summary>
        private string _deviceUrl;

        public CloudDeviceRestClient(string baseUrl, string deviceUrl, IXsrfTokenSupplier tokenSupplier)
            : base(tokenSupplier, deviceUrl)
        {
            _baseUrl = baseUrl;
            _deviceUrl = deviceUrl;
        }

        /// <summary>
        /// Posts the device as JSON and returns the server's copy with the caller's password put
        /// back in.
        /// </summary>
        public DeviceInfo AddDevice(DeviceInfo device, NetworkCredential credentials)
        {
            var client = new RestClient(_baseUrl);

            // The token is fetched only when the supplier is empty; later calls sharing the
            // supplier reuse it.
            if (String.IsNullOrEmpty(_xrfTokenSupplier.XsrfToken))
            {
                SetXsrfToken(client, credentials);
            }

            var request = new RestRequest(_deviceUrl, Method.POST);
            // Assigned before AddJsonBody so that the device is serialized with this adapter.
            request.JsonSerializer = new JsonSerializerAdapter();

            request.Credentials = credentials;
            request.AddHeader("X-XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
            request.AddCookie("XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);

            request.AddJsonBody(device);
            var convertedDevice = client.Execute(request).GetResult<DeviceInfo>(_xrfTokenSupplier);

            //because we don't want to resend the password stuff back
            convertedDevice.Password = device.Password;
            return convertedDevice;
        }

        /// <summary>
        /// Same POST as AddDevice, run after an optional token fetch. The parsed device is returned
        /// exactly as the server sent it.
        /// </summary>
        public Task<DeviceInfo> AddDeviceAsync(DeviceInfo device, NetworkCredential credentials)
        {
            var client = new RestClient(_baseUrl);

            Task xsrfTask = null;
            if (String.IsNullOrEmpty(_xrfTokenSupplier.XsrfToken))
            {
                xsrfTask = SetXsrfTokenAsync(client, credentials);
            }
            else
            {
                // A completed task lets the continuation chain run unchanged when a token already
                // exists.
                xsrfTask = Task.FromResult(true);
            }

            return xsrfTask.ContinueWith(x =>
            {
                // A faulted token fetch is rethrown here, so the POST is skipped and the returned
                // task faults.
                if (x.Exception != null)
                    throw x.Exception;

                var request = new RestRequest(_deviceUrl, Method.POST);
                request.JsonSerializer = new JsonSerializerAdapter();
                request.Credentials = credentials;
                request.AddHeader("X-XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
                request.AddCookie("XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
                request.AddJsonBody(device);

                return client.ExecutePostTaskAsync(request);
            }).Unwrap().ContinueWith(x =>
            {
                // After Unwrap this waits for the HTTP response; any earlier fault reaches this
                // point and is rethrown.
                if (x.Exception != null)
                    throw x.Exception;
                return x.Result.GetResult<DeviceInfo>(_xrfTokenSupplier);
            });
        }

        /// <summary>
        /// Sends a DELETE for the device and returns whatever GetResult parses from the response.
        /// </summary>
        public DeviceInfo DeleteDevice(long deviceId, NetworkCredential credentials)
        {
            var client = new RestClient(_baseUrl);

            if (String.IsNullOrEmpty(_xrfTokenSupplier.XsrfToken))
            {
                SetXsrfToken(client, credentials);
            }

            var request = new RestRequest(String.Format("{0}{1}/", _deviceUrl, deviceId), Method.DELETE);
            request.Credentials = credentials;
            request.AddHeader("X-XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
            request.AddCookie("XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);

            return client.Delete(request).GetResult<DeviceInfo>(_xrfTokenSupplier);
        }

        /// <summary>
        /// Fetches a token if needed, then issues the DELETE through RestSharp's typed
        /// DeleteTaskAsync. Its deserialized DeviceInfo becomes the task result after Unwrap,
        /// without passing through GetResult.
        /// </summary>
        public Task<DeviceInfo> DeleteDeviceAsync(long deviceId, NetworkCredential credentials)
        {
            var client = new RestClient(_baseUrl);

            Task xsrfTask = null;
            if (String.IsNullOrEmpty(_xrfTokenSupplier.XsrfToken))
            {
                xsrfTask = SetXsrfTokenAsync(client, credentials);
            }
            else
            {
                xsrfTask = Task.FromResult(true);
            }

            return xsrfTask.ContinueWith(x =>
            {
                // Rethrowing the token fetch fault stops the DELETE and faults the returned task.
                if (x.Exception != null)
                    throw x.Exception;

                var request = new RestRequest(String.Format("{0}{1}/", _deviceUrl, deviceId), Method.DELETE);
                request.JsonSerializer = new JsonSerializerAdapter();
                request.Credentials = credentials;
                request.AddHeader("X-XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
                request.AddCookie("XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);

                return client.DeleteTaskAsync<DeviceInfo>(request);
            }).Unwrap();
        }

        /// <summary>
        /// A read with credentials only; no XSRF token is fetched or attached.
        /// </summary>
        public DeviceInfo GetDeviceDetails(long deviceId, NetworkCredential credentials)
        {
            var client = new RestClient(_baseUrl);
            var request = new RestRequest(String.Format("{0}{1}/", _deviceUrl, deviceId));
            request.Credentials = credentials;
            var response = client.Execute(request);
            return response.GetResult<DeviceInfo>(_xrfTokenSupplier);
        }

        public Task<DeviceInfo> GetDeviceDetailsAsync(long deviceId, NetworkCredential credentials)
        {
            var client = new RestClient(_baseUrl);
            var request = new RestRequest(String.Format("{0}{1}/", _deviceUrl, deviceId));
            request.Credentials = credentials;
            return client.ExecuteGetTaskAsync(request).
                           ContinueWith(result =>
                           {
                               // A faulted GET is rethrown, so the returned task faults with the
                               // original AggregateException nested inside another.
                               if (result.Exception == null)
                                   return result.Result.GetResult<DeviceInfo>(_xrfTokenSupplier);
                               throw result.Exception;
                           });
        }
    }
}
