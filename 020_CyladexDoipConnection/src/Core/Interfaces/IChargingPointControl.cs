/*
 * Sets an integer charging power limit on one charging-point connector.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface IChargingPointControl
  {
    Task SetChargingPowerLimitAsync(DeviceAddress cpConnectorAddress, int chargingPowerLimit);
  }
}
