/*
 * Declares one call that answers a salted challenge using a secret supplier and a sign method.
 */
using System;

namespace Cyladex.Doip.Connection.Authentication
{
  public interface IChallangeAuthenticationProtocol
  {
    byte[] SolveChallenge(byte[] salt, Func<string> clientSecretSupplier, string signMethode);
  }
}
