/*
 * Login info for the cloud-device login type, wrapping the DeviceInfo that was passed at
 * construction.
 */
namespace Cyladex.Doip.Connection.Core.Login
{
    public class LoginByDevice : ILoginInfo
    {
        public LoginType Type => LoginType.CloudDevice;
        public DeviceInfo DeviceInfo { get; private set; }
        public LoginByDevice(DeviceInfo deviceInfo)
        {
            this.DeviceInfo = deviceInfo;
        }
    }
}
