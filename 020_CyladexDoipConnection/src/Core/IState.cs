/*
 * Manages the device addresses that subscriptions cover and exposes the matching traffic as an
 * observable of protobuf messages. Subscriptions can be added, removed, replaced wholesale or
 * cleared.
 */
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf;
using System;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core
{
  public interface IState
  {
    Task AddSubscriptions(params DeviceAddress[] deviceAddresses);
    Task AddSubscription(DeviceAddress deviceAddress);
    Task ClearSubscriptions();
    Task<IObservable<IMessage>> ListenAsync(params DeviceAddress[] deviceAddresses);
    Task RemoveSubscriptions(params DeviceAddress[] deviceAddresses);
    Task RemoveSubscription(DeviceAddress deviceAddress);
    Task SetSubscriptions(params DeviceAddress[] deviceAddresses);
  }
}
