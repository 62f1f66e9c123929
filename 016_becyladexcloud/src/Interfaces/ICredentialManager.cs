/*
 * Declares a disposable, change-notifying holder that logs in or restores a device from user
 * credentials, exposes that Device, and hands out credentials per target: central, remote central
 * by serial number, SSH relay server and device.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Threading.Tasks;
using be.cyladex.cloud.Models;

namespace be.cyladex.cloud.Interfaces
{
    public interface ICredentialManager : INotifyPropertyChanged, IDisposable
    {
        DeviceInfo Device { get; }
        Task Login(NetworkCredential userCredential);
        Task RestoreDevice(long deviceId, NetworkCredential userCredential);
        NetworkCredential GetCentralCredentials();
        NetworkCredential GetRemoteCentalCredentials(string serialNumber);
        NetworkCredential GetSshRelayServerCredentials();
        NetworkCredential GetDeviceCredentials();
        void RemoveCredentials();
    }
}
