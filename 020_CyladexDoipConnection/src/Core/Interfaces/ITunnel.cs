using be.cyladex.g3.proto.endpoints;
using System;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  /// <summary>
  /// The tunnel to the central unit: open it (force takes it over from another client), listen
  /// to what comes through, and release it.
  /// </summary>
  public interface ITunnel
  {
    Task OpenAsync(bool force = false);

    Task ReleaseAsync();

    Task<IObservable<Body>> ListenAsync();
  }
}
