/*
 * Sets up a gateway through a fluent builder typed by its login info. Every setter returns the
 * builder interface, so calls chain, and Build returns an IApiGatewayT<T> whose Login accepts that
 * same T. The private key and the client secret are passed as suppliers rather than as values, and
 * a project restriction pairs a project id with a byte-sized central unit number.
 */
using System;
using System.Security.Cryptography;
using Cyladex.Doip.Connection.Core;
using Cyladex.Doip.Connection.Core.Login;

namespace Cyladex.Doip.Connection.Builders
{
  public interface IBuilder<T> where T : ILoginInfo
  {
    IApiGatewayT<T> Build();
  }

  public interface IClientInformationBuilder<T> : IBuilder<T> where T : ILoginInfo
  {
    IClientInformationBuilder<T> SetPrivateKeySupplier(Func<RSA> privateKeySupplier);
    IClientInformationBuilder<T> SetClientId(string clientId);
    IClientInformationBuilder<T> SetAddress(string address);
    IClientInformationBuilder<T> RestrictToProject(string projectId, byte centralUnitNumber);
    IClientInformationBuilder<T> SetClientSecretSupplier(Func<string> clientSecretSupplier);
    IClientInformationBuilder<T> SetOAuthPort(int oAuthPort);
    IClientInformationBuilder<T> SetAuthorizationPath(string authorizationPath);
    IClientInformationBuilder<T> SetGprcPort(int grpcPort);
    IClientInformationBuilder<T> SetRetryPolicy(RetryPolicy retryPolicy);
    IClientInformationBuilder<T> SetOAuthApplicationProtocol(ApplicationProtocol oAuthApplicationProtocol);
  }
}
