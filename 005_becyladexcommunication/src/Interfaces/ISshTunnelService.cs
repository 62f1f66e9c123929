/*
 * Fetches or deletes the SshTunnelInfo of a central unit by its numeric id, each in blocking and
 * async form.
 */
namespace be.cyladex.communication.Interfaces
{
    using System.Threading.Tasks;

    public interface ISshTunnelService
    {
        void DeleteSshTunnelInfo(long centralUnitId);

        Task DeleteSshTunnelInfoAsync(long centralUnitId);

        SshTunnelInfo GetSshTunnelInfo(long centralUnitId);

        Task<SshTunnelInfo> GetSshTunnelInfoAsync(long centralUnitId);
    }
}
