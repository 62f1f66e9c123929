/*
 * Offers three retry choices, with Retry as the zero value.
 */
namespace Cyladex.Doip.Connection.Core
{
  public enum RetryPolicy
  {
    Retry = 0,
    RetryAfterSuccess = 1,
    None = 2,
  }
}
