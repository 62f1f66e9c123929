using be.cyladex.g3.proto.endpoints;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  /// <summary>
  /// Searches for the bus interfaces of the project.
  /// </summary>
  public interface IProject
  {
    Task<IObservable<InterfaceSearchInfo>> StartActiveInterfaceSearchAsync(List<byte> busses, InterfaceType requiredInterfaceType);

    Task StopActiveInterfaceSearchAsync();

    Task<IObservable<InterfaceSearchInfo>> GetInterfaceInfoOfFoundOrLostAsync();

    /// <summary>
    /// A central unit number of 255 asks all central units; null busses asks all busses.
    /// </summary>
    Task<GetProjectInterfaceInfosResponse> GetProjectInterfaceInfosAsync(byte centalUnitNumber, List<byte> busses, InterfaceType requiredInterfaceType);
  }
}
