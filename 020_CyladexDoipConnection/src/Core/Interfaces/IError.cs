using be.cyladex.g3.proto.endpoints;
using Google.Protobuf;
using System;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  /// <summary>
  /// Error message subscriptions; the filter rules are in the AddSubscription summary.
  /// </summary>
  public interface IError
  {
    /// <summary>
    /// <para>The sent address is used for filtering the results.</para>
    /// <para>Multiple addresses can be used:</para>
    /// <para>
    /// -If the bus and device id are missing only a CuAddress filter will be done.
    /// Only the Messages for a certain central unit are received.
    /// </para>
    /// <para>
    /// -If the device id is missing only the Messages for a certain device on a certain bus will be received.
    /// </para>
    /// </summary>
    Task AddSubscription(DeviceAddress deviceAddress);

    Task ClearSubscriptions();
    Task<IObservable<IMessage>> ListenAsync(params DeviceAddress[] deviceAddresses);
    Task RemoveSubscriptions(params DeviceAddress[] deviceAddresses);
    Task RemoveSubscription(DeviceAddress deviceAddress);
    /// <summary>
    /// Replaces the current subscriptions instead of adding to them.
    /// </summary>
    Task SetSubscriptions(params DeviceAddress[] deviceAddresses);    
  }
}
