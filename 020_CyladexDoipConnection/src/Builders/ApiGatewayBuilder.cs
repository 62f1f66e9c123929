namespace Cyladex.Doip.Connection.Builders {
    using System;
    using System.Security.Cryptography;
    using Authentication;
    using Core;
    using Core.Login;
    using Ssdp;

    /// <summary>
    /// The API gateway builder is responsible for creating an instance of the API Gateway.
    /// The API Gateway instance can be of type HTTP or HTTPS.
    /// </summary>
    public sealed class ApiGatewayBuilder : IClientInformationBuilder<ILoginInfo> {
        public ApiGatewayBuilder() {
        }

        /// <summary>
        /// Sets the privatekey supplier callback that can be used to create a challenge response to authenticate against the API gateway.
        /// </summary>
        /// <param name="privateKeySupplier">Supplies the public token key of the gateway. Must be provided.</param>
        /// <returns>The current <see cref="IClientInformationBuilder{T}"/> instance to continue the fluent building.</returns>
        public ApiGatewayBuilder SetPrivateKeySupplier(Func<RSA> privateKeySupplier) {
            PrivateKeySupplier = privateKeySupplier;
            return this;
        }

        /// <summary>
        /// Sets the client Id of the client at initialization of this instance.
        /// The client identifier will be used to login with an unrestricted account.
        /// </summary>
        /// <param name="clientId">A <see cref="String"/> identifier within the boundaries of the gateway. </param>
        /// <remarks>ClientId should be given when you can login by user credentials.</remarks>
        /// <returns>The current <see cref="IClientInformationBuilder{T}"/> instance to continue the fluent building.</returns>
        public ApiGatewayBuilder SetClientId(string clientId) {
            ClientId = clientId;
            return this;
        }

        /// <summary>
        /// Restrict access to the api gateway to a certain project, even though the endpoint is valid.
        /// </summary>
        /// <param name="projectId">The project id of the project that will be given access.</param>
        /// <param name="centralUnitNumber">The central unit number of the project that will be given access.</param>
        public IClientInformationBuilder<ILoginInfo> RestrictToProject(string projectId, byte centralUnitNumber) {
            ProjectId = projectId;
            CentralUnitNumber = centralUnitNumber;
            return this;
        }

        /// <summary>
        /// Sets the client secret supplier to supplier an operator entered secret.
        /// </summary>
        /// <param name="clientSecretSupplier">Supplies the client secret <see cref="Func{TResult}"/> as a string.</param>
        /// <returns>The current <see cref="IClientInformationBuilder{T}"/> instance to continue the fluent building.</returns>
        public ApiGatewayBuilder SetClientSecretSupplier(Func<string> clientSecretSupplier) {
            ClientSecretSupplier = clientSecretSupplier;
            return this;
        }

        /// <summary>
        /// Sets the port for the oAuthGateway. If OAuth port is not set the Gateway will default to .NET framework default.
        /// </summary>
        /// <param name="oAuthPort">The port where thet OAuth service if listening on.</param>
        /// <returns>The current <see cref="IClientInformationBuilder{T}"/> instance to continue the fluent building.</returns>
        public IClientInformationBuilder<ILoginInfo> SetOAuthPort(int oAuthPort) {
            OAuthPort = oAuthPort;
            return this;
        }

        /// <summary>
        /// Sets the authorization path string.
        /// </summary>
        /// <param name="authorizationPath">The path on the DoIP where the authorization engine listens on.</param>
        /// <returns>The current <see cref="IClientInformationBuilder{T}"/> instance to continue the fluent building.</returns>
        public IClientInformationBuilder<ILoginInfo> SetAuthorizationPath(string authorizationPath) {
            AuthorizationPath = authorizationPath;
            return this;
        }

        /// <summary>
        /// When has retry policy, all the failed request will retry according to retry policy.
        /// </summary>
        /// <param name="retryPolicy">The retry policy should has SideCarRetryable object.</param>
        public IClientInformationBuilder<ILoginInfo> SetRetryPolicy(RetryPolicy retryPolicy) {
            RetryPolicy = retryPolicy;
            return this;
        }

        /// <summary>
        /// Sets the port for the gprc connection on the centralunit.
        /// </summary>
        /// <param name="gprcPort">The gprc port where the centralunit listens on.</param>
        /// <returns>The current <see cref="IClientInformationBuilder{T}"/> instance to continue the fluent building.</returns>
        public IClientInformationBuilder<ILoginInfo> SetGprcPort(int gprcPort) {
            GprcPort = gprcPort;
            return this;
        }

        /// <summary>
        /// Set to address of the central unit.
        /// </summary>
        /// <param name="address">The address of the central unit. Must be an IP-address or host name.</param>
        /// <returns>The current <see cref="IClientInformationBuilder{T}"/> instance to continue the fluent building.</returns>
        public IClientInformationBuilder<ILoginInfo> SetAddress(string address) {
            Address = address;
            return this;
        }

        /// <summary>
        /// Set the supported application protocol on the centralunit. HTTP and HTTPS are supported.
        /// </summary>
        /// <param name="applicationProtocol">The supported application protocol.</param>
        /// <returns>The current <see cref="IClientInformationBuilder{T}"/> instance to continue the fluent building.</returns>
        public IClientInformationBuilder<ILoginInfo> SetOAuthApplicationProtocol(ApplicationProtocol applicationProtocol) {
            OAuthApplicationProtocol = applicationProtocol;
            return this;
        }

        /// <summary>
        /// Constructs a new <see cref="IApiGatewayT{T}"/> based on the API configuration.
        /// </summary>
        /// <returns>A new <see cref="IApiGatewayT{T}"/> according to the provided configurations.</returns>
        public IApiGatewayT<ILoginInfo> Build() {
            if (PrivateKeySupplier == null) throw new ArgumentNullException("PrivateKeySupplier");
            if (ClientSecretSupplier == null) throw new ArgumentNullException("ClientSecretSupplier");
            if (OAuthPort == 0) throw new ArgumentNullException("OAuthPort");
            if (AuthorizationPath == null) throw new ArgumentNullException("AuthorizationPath");
            if (Address == null) throw new ArgumentNullException("Address");
            if (OAuthApplicationProtocol == ApplicationProtocol.UNDIFINED) throw new ArgumentNullException("OAuthApplicationProtocol");

            var clientChallenge = new ClientRsaSha1ChallengeAuthenticationProtocol(PrivateKeySupplier);
            return new GrpcApiGateway(Address, OAuthApplicationProtocol, OAuthPort, AuthorizationPath, GprcPort,
                ClientId, clientChallenge, ClientSecretSupplier, RetryPolicy, ProjectId, CentralUnitNumber);
        }

        IClientInformationBuilder<ILoginInfo> IClientInformationBuilder<ILoginInfo>.SetPrivateKeySupplier(
            Func<RSA> privateKeySupplier) {
            return SetPrivateKeySupplier(privateKeySupplier);
        }

        IClientInformationBuilder<ILoginInfo> IClientInformationBuilder<ILoginInfo>.SetClientId(string clientId) {
            return SetClientId(clientId);
        }

        IClientInformationBuilder<ILoginInfo> IClientInformationBuilder<ILoginInfo>.SetClientSecretSupplier(
            Func<string> clientSecretSupplier) {
            return SetClientSecretSupplier(clientSecretSupplier);
        }

        private Func<RSA> PrivateKeySupplier { get; set; }
        private Func<string> ClientSecretSupplier { get; set; }
        private string ProjectId { get; set; }
        private byte? CentralUnitNumber { get; set; }
        private int OAuthPort { get; set; }
        private string AuthorizationPath { get; set; }
        private int GprcPort { get; set; }
        private string Address { get; set; }
        private string ClientId { get; set; }
        private RetryPolicy RetryPolicy { get; set; }
        private ApplicationProtocol OAuthApplicationProtocol { get; set; }
    }
}
