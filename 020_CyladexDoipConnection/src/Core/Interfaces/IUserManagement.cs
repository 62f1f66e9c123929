using be.cyladex.g3.proto.endpoints;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  /// <summary>
  /// The user context on the central unit, and the user's access to components.
  /// </summary>
  public interface IUserManagement
  {
    Task<GuidResponse> SetUserContextByPinCodeAsync(string pinCode);

    Task<IEnumerable<AccessToComponentResult>> HasAccessToComponentsAsync(List<DeviceAddress> deviceAddresses);

    Task<bool> HasAccessToComponentAsync(DeviceAddress deviceAddress);

    /// <summary>
    /// Throws when the user has no access to the component.
    /// </summary>
    Task CheckAccessToComponentAsync(DeviceAddress deviceAddress);

    Task DestroyUserContextAsync();
  }
}
