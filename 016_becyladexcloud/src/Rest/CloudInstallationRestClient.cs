/*
 * Wraps the installation endpoints of a cloud REST service. Each public method builds a new
 * RestClient on the base URL, forms a resource path under the installation URL, and sends the call
 * with the caller's NetworkCredential. The response then goes to GetResult, or to Validate,
 * together with the shared token supplier. Writes (POST and DELETE) first make sure the supplier
 * holds an XSRF token, fetching one through the base class when it is null or empty, and send that
 * token both as the X-XSRF-TOKEN header and as the XSRF-TOKEN cookie; reads send neither. The Task
 * forms chain the token fetch, the request and the parsing with ContinueWith and Unwrap. The token
 * supplier is the only state carried between calls, so a token obtained by one call is reused by
 * later calls on the same supplier.
 */
using System;
using System.Collections.Generic;
using System.Net;
using RestSharp;
using System.Threading.Tasks;
using be.cyladex.cloud.Models;
using be.cyladex.cloud.Extensions;
using be.cyladex.cloud.Interfaces;

namespace be.cyladex.cloud.Rest
{
    /// <summary>
    /// Each method creates its own RestClient, so nothing from an earlier request's client is
    /// reused. What links calls is the token held by the base class's _xrfTokenSupplier.
    /// </summary>
    public class CloudInstallationRestClient : CloudXrfRestClientBase, ICloudInstallationDataSourceClient
    {
        /// <summary>
        /// Root URL that every new RestClient is built on; all resource paths below are relative to
        /// it.
        /// </summary>
        private string _baseUrl;
        /// <summary>
        /// Prefix that resource paths are built from by plain string concatenation, so an id only
        /// forms its own segment if the prefix ends with a slash. For example "installation/" + 42
        /// + "/central_unit/" gives "installation/42/central_unit/".
        /// </summary>
        private string _installationUrl;

        /// <summary>
        /// The base class receives the token supplier and the installation path. This class keeps
        /// both URLs for building clients and paths, and reads the token from the supplier at each
        /// call.
        /// </summary>
        public CloudInstallationRestClient(string baseUrl, string installationUrl, IXsrfTokenSupplier tokenSupplier)
            : base(tokenSupplier, installationUrl)
        {
            _baseUrl = baseUrl;
            _installationUrl = installationUrl;
        }

        public CentralUnitInfo AddCentralUnit(InstallationInfo installation, CentralUnitInfo centralUnitInfo, NetworkCredential credentials)
        {
            // The same client is used for the token fetch and for the POST, so both go to the same
            // base URL.
            RestClient client = new RestClient(_baseUrl);

            // A token is fetched only when the supplier has none, and an empty string counts as
            // missing just like null. The header and cookie below read the supplier after this
            // step, so they carry a token fetched here.
            if (string.IsNullOrEmpty(_xrfTokenSupplier.XsrfToken))
                SetXsrfToken(client, credentials);

            var request = new RestRequest(_installationUrl + installation.InstallationId + "/central_unit/", Method.POST);
            // The body is a new wrapper rather than centralUnitInfo itself. It copies the five
            // unit fields and adds a reference holding only the installation id, so the owning
            // installation appears in the body as well as in the path.
            var data = new CentralUnitInfoAddWrapper()
            {
                CentralUnitId = centralUnitInfo.CentralUnitId,
                IdInProsoft = centralUnitInfo.IdInProsoft,
                Password = centralUnitInfo.Password,
                SerialNumber = centralUnitInfo.SerialNumber,
                TdsNumber = centralUnitInfo.TdsNumber,
                InstallationInfo = new InstallationIdInfo
                {
                    InstallationId = installation.InstallationId
                }
            };
            // Set before AddJsonBody so the body is written with this adapter rather than with
            // RestSharp's default serializer.
            request.JsonSerializer = new JsonSerializerAdapter();
            request.Credentials = credentials;
            // The same token value goes out as header and as cookie, following the double-submit
            // pattern in which the server compares the two.
            request.AddHeader("X-XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
            request.AddCookie("XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
            request.AddJsonBody(data);
            var response = client.Post(request);
            // The result is parsed from the server's response and is a different object from the
            // centralUnitInfo passed in, which this method leaves unchanged.
            return response.GetResult<CentralUnitInfo>(_xrfTokenSupplier);
        }

        public Task<CentralUnitInfo> AddCentralUnitAsync(InstallationInfo installation, CentralUnitInfo centralUnitInfo, NetworkCredential credentials)
        {
            // Created before the chain so the token fetch and the later POST share one client; the
            // lambdas below capture it.
            RestClient client = new RestClient(_baseUrl);
            
            // When a token already exists, an already-completed Task<bool> lets the chain below
            // run the same way in both cases.
            var tokenSetterTask = string.IsNullOrEmpty(_xrfTokenSupplier.XsrfToken) 
                ? SetXsrfTokenAsync(client, credentials)
                : Task.FromResult(true);

            // ContinueWith runs whether the token task succeeded, faulted or was canceled, so the
            // Exception check is what stops the request after a failed fetch. Rethrowing the
            // AggregateException faults this continuation with that exception wrapped once more. A
            // canceled antecedent has a null Exception, so the request is still sent.
            return tokenSetterTask
                .ContinueWith(x =>
                {
                    if (x.Exception != null)
                        throw x.Exception;

                    // The request is built only after the token task has finished, so the header
                    // and cookie read the freshly set token. Built before the ContinueWith, they
                    // could carry an empty value.
                    var request = new RestRequest(_installationUrl + installation.InstallationId + "/central_unit/", Method.POST);
                    var data = new CentralUnitInfoAddWrapper()
                    {
                        CentralUnitId = centralUnitInfo.CentralUnitId,
                        IdInProsoft = centralUnitInfo.IdInProsoft,
                        Password = centralUnitInfo.Password,
                        SerialNumber = centralUnitInfo.SerialNumber,
                        TdsNumber = centralUnitInfo.TdsNumber,
                        InstallationInfo = new InstallationIdInfo
                        {
                            InstallationId = installation.InstallationId
                        }
                    };
                    request.JsonSerializer = new JsonSerializerAdapter();
                    request.Credentials = credentials;
                    request.AddHeader("X-XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
                    request.AddCookie("XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
                    request.AddJsonBody(data);
                    // This returns a Task<IRestResponse>, which makes the continuation a task of a
                    // task. Unwrap flattens it so the next step receives the response task itself.
                    return client.ExecutePostTaskAsync(request);
                })
                .Unwrap()
                .ContinueWith(x =>
                {
                    // This rethrows a fault of the token fetch or of the POST passed along by
                    // Unwrap. Otherwise the response is parsed inside this continuation, and the
                    // parsed value becomes the result of the returned task.
                    if (x.Exception != null)
                        throw x.Exception;

                    return x.Result.GetResult<CentralUnitInfo>(_xrfTokenSupplier);
                });
        }

        public InstallationInfo AddInstallation(InstallationInfo installation, NetworkCredential credentials)
        {
            RestClient client = new RestClient(_baseUrl);

            if (string.IsNullOrEmpty(_xrfTokenSupplier.XsrfToken))
                SetXsrfToken(client, credentials);

            // Posting to the installation path itself, with no id appended, sends the whole
            // InstallationInfo as the body. The value returned is parsed from the response, not
            // the object passed in.
            var request = new RestRequest(_installationUrl, Method.POST);
            request.JsonSerializer = new JsonSerializerAdapter();
            request.Credentials = credentials;
            request.AddHeader("X-XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
            request.AddCookie("XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
            request.AddJsonBody(installation);
            var response = client.Post(request);
            return response.GetResult<InstallationInfo>(_xrfTokenSupplier);
        }

        /// <summary>
        /// Follows the same chain as AddCentralUnitAsync: an optional token fetch, the POST built
        /// inside the first continuation, and parsing after Unwrap.
        /// </summary>
        public Task<InstallationInfo> AddInstallationAsync(InstallationInfo installation, NetworkCredential credentials)
        {
            RestClient client = new RestClient(_baseUrl);
            
            var tokenSetterTask = string.IsNullOrEmpty(_xrfTokenSupplier.XsrfToken) 
                ? SetXsrfTokenAsync(client, credentials)
                : Task.FromResult(true);

            return tokenSetterTask
                .ContinueWith(x =>
                {
                    if (x.Exception != null)
                        throw x.Exception;

                    var request = new RestRequest(_installationUrl, Method.POST);
                    request.JsonSerializer = new JsonSerializerAdapter();
                    request.Credentials = credentials;
                    request.AddHeader("X-XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
                    request.AddCookie("XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
                    request.AddJsonBody(installation);
                    return client.ExecutePostTaskAsync(request);
                })
                .Unwrap()
                .ContinueWith(x =>
                {
                    if (x.Exception != null)
                        throw x.Exception;
                    return x.Result.GetResult<InstallationInfo>(_xrfTokenSupplier);
                });
        }

        public InstallationGroup AddInstallationGroup(InstallationInfo installation, InstallationGroup installationGroup, NetworkCredential credentials)
        {
            // The caller's group object is changed in place. Its Installation is replaced by a
            // reference holding only the id, and that change stays visible after the call, whether
            // or not the POST succeeds.
            installationGroup.Installation = new InstallationIdInfo
            {
                InstallationId = installation.InstallationId
            };

            RestClient client = new RestClient(_baseUrl);

            if (string.IsNullOrEmpty(_xrfTokenSupplier.XsrfToken))
                SetXsrfToken(client, credentials);

            // The installation id appears twice, in the path and in the body's Installation
            // reference set above.
            var request = new RestRequest(_installationUrl + installation.InstallationId + "/installation_group/", Method.POST);
            request.JsonSerializer = new JsonSerializerAdapter();
            request.Credentials = credentials;
            request.AddHeader("X-XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
            request.AddCookie("XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
            request.AddJsonBody(installationGroup);
            var response = client.Post(request);
            return response.GetResult<InstallationGroup>(_xrfTokenSupplier);
        }

        public Task<InstallationGroup> AddInstallationGroupAsync(InstallationInfo installation, InstallationGroup installationGroup, NetworkCredential credentials)
        {
            RestClient client = new RestClient(_baseUrl);

            var tokenSetterTask = string.IsNullOrEmpty(_xrfTokenSupplier.XsrfToken) 
                ? SetXsrfTokenAsync(client, credentials)
                : Task.FromResult(true);

            // This runs synchronously before the method returns, so the caller's object is already
            // changed even if the token fetch later fails. The token task has already been started
            // at this point.
            installationGroup.Installation = new InstallationIdInfo
            {
                InstallationId = installation.InstallationId
            };

            return tokenSetterTask
                .ContinueWith(x =>
                {
                    if (x.Exception != null)
                        throw x.Exception;

                    var request = new RestRequest(_installationUrl + installation.InstallationId + "/installation_group/", Method.POST);
                    request.JsonSerializer = new JsonSerializerAdapter();
                    request.Credentials = credentials;
                    request.AddHeader("X-XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
                    request.AddCookie("XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
                    request.AddJsonBody(installationGroup);

                    return client.ExecutePostTaskAsync(request);
                })
                .Unwrap()
                .ContinueWith(x =>
                {
                    if (x.Exception != null)
                        throw x.Exception;
                    return x.Result.GetResult<InstallationGroup>(_xrfTokenSupplier);
                });
        }

        public InstallationUser AddInstallationUser(InstallationInfo installation, InstallationUser installationUser, NetworkCredential credentials)
        {
            // Like AddInstallationGroup, this mutates the caller's object. Installation is
            // overwritten with a bare id reference before anything is sent.
            installationUser.Installation = new InstallationIdInfo
            {
                InstallationId = installation.InstallationId
            };

            RestClient client = new RestClient(_baseUrl);

            if (string.IsNullOrEmpty(_xrfTokenSupplier.XsrfToken))
                SetXsrfToken(client, credentials);

            // The path adds the installation id and "/installation_user/" to the prefix, for
            // example "installation/7/installation_user/" for id 7.
            var request = new RestRequest(_installationUrl + installation.InstallationId + "/installation_user/", Method.POST);
            request.JsonSerializer = new JsonSerializerAdapter();
            request.Credentials = credentials;
            request.AddHeader("X-XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
            request.AddCookie("XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
            request.AddJsonBody(installationUser);
            var response = client.Post(request);
            return response.GetResult<InstallationUser>(_xrfTokenSupplier);
        }

        public Task<InstallationUser> AddInstallationUserAsync(InstallationInfo installation, InstallationUser installationUser, NetworkCredential credentials)
        {
            RestClient client = new RestClient(_baseUrl);

            var tokenSetterTask = string.IsNullOrEmpty(_xrfTokenSupplier.XsrfToken) 
                ? SetXsrfTokenAsync(client, credentials)
                : Task.FromResult(true);

            // Assigned outside the continuation, so the mutation happens at call time and does not
            // wait for the token fetch.
            installationUser.Installation = new InstallationIdInfo
            {
                InstallationId = installation.InstallationId
            };

            // Each fault check rethrows before the request is built or the response is parsed, so
            // a failed token fetch never reaches ExecutePostTaskAsync.
            return tokenSetterTask
                .ContinueWith(x =>
                    {
                        if (x.Exception != null)
                            throw x.Exception;

                        var request = new RestRequest(_installationUrl + installation.InstallationId + "/installation_user/", Method.POST);
                        request.JsonSerializer = new JsonSerializerAdapter();
                        request.Credentials = credentials;
                        request.AddHeader("X-XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
                        request.AddCookie("XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
                        request.AddJsonBody(installationUser);

                        return client.ExecutePostTaskAsync(request);
                    })
                .Unwrap()
                .ContinueWith(x =>
                    {
                        if (x.Exception != null)
                            throw x.Exception;
                        return x.Result.GetResult<InstallationUser>(_xrfTokenSupplier);
                    });
        }

        public Task<CentralUnitInfo> DeleteCentralUnitAsync(InstallationInfo installation, CentralUnitInfo centralUnitInfo, NetworkCredential credentials)
        {
            RestClient client = new RestClient(_baseUrl);

            var tokenSetterTask = string.IsNullOrEmpty(_xrfTokenSupplier.XsrfToken) 
                ? SetXsrfTokenAsync(client, credentials)
                : Task.FromResult(true);

            return tokenSetterTask
                .ContinueWith(x =>
                {
                    if (x.Exception != null)
                        throw x.Exception;

                    // Sends DELETE to the central_unit collection path and describes the unit in a
                    // JSON body rather than by an id in the path. The body is the same wrapper the
                    // add methods build.
                    var request = new RestRequest(_installationUrl + installation.InstallationId + "/central_unit/", Method.DELETE);
                    var data = new CentralUnitInfoAddWrapper()
                    {
                        CentralUnitId = centralUnitInfo.CentralUnitId,
                        IdInProsoft = centralUnitInfo.IdInProsoft,
                        Password = centralUnitInfo.Password,
                        SerialNumber = centralUnitInfo.SerialNumber,
                        TdsNumber = centralUnitInfo.TdsNumber,
                        InstallationInfo = new InstallationIdInfo
                        {
                            InstallationId = installation.InstallationId
                        }
                    };
                    request.JsonSerializer = new JsonSerializerAdapter();
                    request.Credentials = credentials;
                    request.AddHeader("X-XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
                    request.AddCookie("XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
                    request.AddJsonBody(data);
                    // ExecuteTaskAsync takes the HTTP method from the request, DELETE here, unlike
                    // the POST-specific call used by the add methods.
                    return client.ExecuteTaskAsync(request);
                })
                .Unwrap()
                .ContinueWith(x =>
                {
                    if (x.Exception != null)
                        throw x.Exception;
                    return x.Result.GetResult<CentralUnitInfo>(_xrfTokenSupplier);
                });
        }

        public InstallationInfo DeleteInstallation(long installationId, NetworkCredential credentials)
        {
            RestClient client = new RestClient(_baseUrl);

            if (string.IsNullOrEmpty(_xrfTokenSupplier.XsrfToken))
                SetXsrfToken(client, credentials);

            // No body is added, so the id in the path alone names the installation. For id 42 the
            // path is _installationUrl + "42/".
            var request = new RestRequest(_installationUrl + installationId + "/", Method.DELETE);
            request.Credentials = credentials;
            request.AddHeader("X-XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
            request.AddCookie("XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);

            // Delete blocks until the response arrives; its body is parsed as an InstallationInfo.
            var response = client.Delete(request);
            return response.GetResult<InstallationInfo>(_xrfTokenSupplier);
        }

        /// <summary>
        /// Same chain as the other Task methods, but the first continuation sends a bodyless DELETE
        /// through ExecuteTaskAsync.
        /// </summary>
        public Task<InstallationInfo> DeleteInstallationAsync(long installationId, NetworkCredential credentials)
        {
            RestClient client = new RestClient(_baseUrl);

            var tokenSetterTask = string.IsNullOrEmpty(_xrfTokenSupplier.XsrfToken) 
                ? SetXsrfTokenAsync(client, credentials)
                : Task.FromResult(true);

            return tokenSetterTask
                .ContinueWith(x => {
                    if (x.Exception != null)
                        throw x.Exception;

                    // The id is converted to text by concatenation, so a long of 42 becomes the
                    // segment "42/".
                    var request = new RestRequest(_installationUrl + installationId + "/", Method.DELETE);
                    request.JsonSerializer = new JsonSerializerAdapter();
                    request.Credentials = credentials;
                    request.AddHeader("X-XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
                    request.AddCookie("XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
                    // Like the other async calls, the response goes through GetResult, which does
                    // the status checks and token updates.
                    return client.ExecuteTaskAsync(request);
                })
                .Unwrap()
                .ContinueWith(x =>
                {
                    if (x.Exception != null)
                        throw x.Exception;
                    return x.Result.GetResult<InstallationInfo>(_xrfTokenSupplier);
                });
        }

        public void EnableRemoteServiceTrail(long installationId, NetworkCredential credentials)
        {
            RestClient client = new RestClient(_baseUrl);

            if (string.IsNullOrEmpty(_xrfTokenSupplier.XsrfToken))
                SetXsrfToken(client, credentials);

            // Posts to "service_subscription/free/" under the installation, with the requested
            // services listed in the body.
            var request = new RestRequest(_installationUrl + installationId + "/service_subscription/free/", Method.POST);

            // Exactly one subscription is requested, identified only by its ServiceName.
            var toActivate = new ActivateSubscriptions();
            toActivate.ServicesToActivate = new List<ServiceSubscription>();
            toActivate.ServicesToActivate.Add(new ServiceSubscription
            {
                ServiceName = "remote_prosoft_connection"
            });

            request.JsonSerializer = new JsonSerializerAdapter();
            request.Credentials = credentials;
            request.AddHeader("X-XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
            request.AddCookie("XSRF-TOKEN", _xrfTokenSupplier.XsrfToken);
            request.AddJsonBody(toActivate);

            var response = client.Post(request);
            // Validate is used instead of GetResult, so nothing is parsed, the token supplier is
            // not passed and the method returns nothing. Whatever Validate does with a failing
            // response is the only outcome the caller sees.
            response.Validate();
        }

        public Task<List<InstallationInfo>> GetExistingInstallationForSerialAsync(string serialnumber, NetworkCredential networkCredentials)
        {
            RestClient client = new RestClient(_baseUrl);

            // The serial is placed into the resource string as a query. Serial ABC with prefix
            // "installation/" gives "installation/serial?serial=ABC". GET calls in this class skip
            // the XSRF fetch, header and cookie.
            var request = new RestRequest(_installationUrl + "serial?serial=" + serialnumber, Method.GET);
            request.Credentials = networkCredentials;

            // There is a single continuation and no Unwrap, since ExecuteGetTaskAsync already
            // returns the response task.
            return client
                .ExecuteGetTaskAsync(request)
                .ContinueWith(result => result.Exception != null ? throw result.Exception : result.Result.GetResult<List<InstallationInfo>>(_xrfTokenSupplier));
        }

        public List<InstallationInfo> GetExistingInstallationForSerial(string serialnumber, NetworkCredential networkCredential)
        {
            RestClient client = new RestClient(_baseUrl);

            var request = new RestRequest(_installationUrl + "serial?serial=" + serialnumber, Method.GET);
            request.Credentials = networkCredential;

            // Execute takes the method from the request, GET here, and blocks until the response
            // arrives.
            var response = client.Execute(request);

            // The supplier is passed to GetResult even though this read sends no token.
            return response.GetResult<List<InstallationInfo>>(_xrfTokenSupplier);
        }

        public InstallationInfo GetInstallationDetails(long installationId, NetworkCredential credentials)
        {
            RestClient client = new RestClient(_baseUrl);

            // Same "{id}/" path that DeleteInstallation uses, here fetched with GET.
            var request = new RestRequest(_installationUrl + installationId + "/", Method.GET);
            request.Credentials = credentials;

            var response = client.Execute(request);

            // The parsed InstallationInfo comes straight from the response; no token is fetched
            // beforehand.
            return response.GetResult<InstallationInfo>(_xrfTokenSupplier);
        }

        public Task<InstallationInfo> GetInstallationDetailsAsync(long installationId, NetworkCredential credentials)
        {
            RestClient client = new RestClient(_baseUrl);

            var request = new RestRequest(_installationUrl + installationId + "/", Method.GET);
            request.Credentials = credentials;

            // Continuation without Unwrap, as in the other GET methods; a faulted request
            // rethrows, otherwise the body is parsed.
            return client
                .ExecuteGetTaskAsync(request)
                .ContinueWith(result => result.Exception != null ? throw result.Exception : result.Result.GetResult<InstallationInfo>(_xrfTokenSupplier));
        }

        public IEnumerable<InstallationInfo> GetInstallations(NetworkCredential credentials, bool systemIntegratorInstallationsOnly)
        {
            RestClient client = new RestClient(_baseUrl);
            var request = new RestRequest(_installationUrl, Method.GET);
            request.Credentials = credentials;
            // A role query parameter is added only when the flag is set, with the text of
            // RoleValues.si. Without the flag the request carries no role filter.
            if (systemIntegratorInstallationsOnly)
            {
                request.AddQueryParameter("role", RoleValues.si.ToString());
            }
            var response = client.Execute(request);

            // Parsed as IEnumerable<InstallationInfo>, while the serial lookup parses into a List
            // of the same type.
            return response.GetResult<IEnumerable<InstallationInfo>>(_xrfTokenSupplier);
        }


        public Task<IEnumerable<InstallationInfo>> GetInstallationsAsync(NetworkCredential credentials, bool systemIntegratorInstallationsOnly)
        {
            RestClient client = new RestClient(_baseUrl);
            var request = new RestRequest(_installationUrl, Method.GET);
            request.Credentials = credentials;
            if (systemIntegratorInstallationsOnly)
            {
                // Same filter rule as GetInstallations; AddQueryParameter attaches it to the
                // request rather than to the path string.
                request.AddQueryParameter("role", RoleValues.si.ToString());
            }

            return client
                .ExecuteGetTaskAsync(request)
                .ContinueWith(result => result.Exception != null ? throw result.Exception : result.Result.GetResult<IEnumerable<InstallationInfo>>(_xrfTokenSupplier));
        }


        public Task<IEnumerable<InstallationUser>> GetInstallationUsersAsync(long installationId, NetworkCredential credentials)
        {
            RestClient client = new RestClient(_baseUrl);
            // Lists the users of one installation, at the same path that AddInstallationUser posts
            // to.
            var request = new RestRequest(_installationUrl + installationId + "/installation_user/", Method.GET);
            request.Credentials = credentials;

            return client
                .ExecuteGetTaskAsync(request)
                .ContinueWith(result => result.Exception != null ? throw result.Exception : result.Result.GetResult<IEnumerable<InstallationUser>>(_xrfTokenSupplier));
        }

        public Task<IEnumerable<InstallationGroup>> GetInstallationGroupsAsync(long installationId, NetworkCredential credentials)
        {
            RestClient client = new RestClient(_baseUrl);
            // Reads the groups at the same "installation_group/" path that AddInstallationGroup
            // posts to.
            var request = new RestRequest(_installationUrl + installationId + "/installation_group/", Method.GET);
            request.Credentials = credentials;

            return client
                .ExecuteGetTaskAsync(request)
                .ContinueWith(result => result.Exception != null ? throw result.Exception : result.Result.GetResult<IEnumerable<InstallationGroup>>(_xrfTokenSupplier));
        }

        public IEnumerable<InstallationUser> GetInstallationUsers(long installationId, NetworkCredential credentials)
        {
            RestClient client = new RestClient(_baseUrl);
            var request = new RestRequest(_installationUrl + installationId + "/installation_user/", Method.GET);
            request.Credentials = credentials;

            // Blocking counterpart of GetInstallationUsersAsync; Execute sends the GET and waits
            // for the response.
            var response = client.Execute(request);

            return response.GetResult<IEnumerable<InstallationUser>>(_xrfTokenSupplier);
        }
    }
}
