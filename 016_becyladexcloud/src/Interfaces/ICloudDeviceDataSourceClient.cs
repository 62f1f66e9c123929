/*
 * Declares create, read and delete calls for devices, each in blocking and Task-returning form
 * with caller-supplied credentials. Adding takes a full DeviceInfo, while reading and deleting
 * take only the id and still return a DeviceInfo.
 */
using System.Net;
using System.Threading.Tasks;
using be.cyladex.cloud.Models;

namespace be.cyladex.cloud.Interfaces
{
    public interface ICloudDeviceDataSourceClient
    {
        DeviceInfo AddDevice(DeviceInfo device, NetworkCredential credentials);
        Task<DeviceInfo> AddDeviceAsync(DeviceInfo device, NetworkCredential credentials);
        DeviceInfo DeleteDevice(long deviceId, NetworkCredential credentials);
        Task<DeviceInfo> DeleteDeviceAsync(long deviceId, NetworkCredential credentials);
        DeviceInfo GetDeviceDetails(long deviceId, NetworkCredential credentials);
        Task<DeviceInfo> GetDeviceDetailsAsync(long deviceId, NetworkCredential credentials);
    }
}
