using be.cyladex.cloud.Models;

namespace be.cyladex.connection.Interfaces
{
    /// <summary>
    /// Subscribes the logged-in device to an installation's message channel.
    /// </summary>
    public interface IRegisterAmqpService
    {
        DeviceInfo Device { get; }

        void RegisterToAmqp(long installationId);
    }
}
