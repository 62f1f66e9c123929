/*
 * Provides maintenance calls for interfaces on a bus. These cover application version queries and
 * upgrades, DALI sessions and single DALI messages, IR code tests and recording, raw interface
 * messages, resets, and an observable of incoming protobuf messages.
 */
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface IInterface
  {
    Task CancelApplicationUpgradeAsync(BusAddress busAddress);

    Task<IDictionary<int, ApplicationInfo>> GetApplicationVersionInfoAsync(short tdsNumber);

    Task<IDictionary<int, IDictionary<int, ApplicationInfo>>> GetApplicationsVersionInfoAsync();

    /// <summary>
    /// applicationParts defaults to null, so callers can leave out the list of parts to upgrade.
    /// </summary>
    Task StartApplicationUpgradeAsync(BusAddress busAddress, List<byte> applicationParts = null);

    Task StartDaliInterfaceSessionAsync(BusAddress busAddress);

    Task StopDaliInterfaceSessionAsync(BusAddress busAddress);

    /// <summary>
    /// Sends one DALI address byte and one command byte. isResponseExpected is passed along, and
    /// the result comes back as a DaliResponse.
    /// </summary>
    Task<DaliResponse> SendDaliMessageAsync(BusAddress busAddress, byte daliAddress, byte daliCommand, bool isResponseExpected);

    Task ResetInterfaceAsync(BusAddress busAddress);

    Task TestIrCodeAsync(BusAddress busAddress, byte[] code);

    /// <summary>
    /// correlationId is optional and defaults to null.
    /// </summary>
    Task SendInterfaceMessageAsync(BusAddress busAddress, byte buscommand, byte[] code, string correlationId = null);

    Task RecordeCodeAsync(BusAddress busAddress);

    Task<IObservable<IMessage>> ListenAsync();
  }
}
