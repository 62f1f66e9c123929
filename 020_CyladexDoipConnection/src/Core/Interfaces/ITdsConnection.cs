using be.cyladex.g3.proto.endpoints;
using System;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  /// <summary>
  /// The connection of the gateway itself: a ping on pingRequest is answered on the returned
  /// pong stream.
  /// </summary>
  public interface ITdsConnection : IConnection
  {
    Task<IObservable<PongResultReport>> ConnectAsync(Subject<bool> pingRequest, CancellationToken cancel);
  }
}
