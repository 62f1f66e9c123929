/*
 * Sets an inverter's power limit. For a battery, it also sets a byte low-discharge limit, a
 * control mode and a charge or discharge power.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface IInverter
  {
    Task SetPowerLimitAsync(DeviceAddress inverterAdress, int powerLimit);
    
    Task SetLowDischargeLimitBatteryAsync(DeviceAddress batteryAddress, byte powerLimit);
    
    Task SetControlModeBatteryAsync(DeviceAddress batteryAddress, BatteryControlMode controlMode);
    
    Task SetChargeDischargePowerBatteryAsync(DeviceAddress batteryAddress, int powerLimit);
  }
}
