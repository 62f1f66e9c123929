/*
 * Declares cloud calls on one central unit, keyed by its numeric id: reading its details, checking
 * whether it is connected to the cloud, and deleting its tunnel information. Each call takes
 * explicit credentials and has a Task-returning twin.
 */
using System.Net;
using System.Threading.Tasks;
using be.cyladex.cloud.Models;

namespace be.cyladex.cloud.Interfaces
{
    public interface ICloudCentralUnitDataSourceClient
    {
        void DeleteCentralUnitTunnelInfo(long centralUnitId, NetworkCredential credentials);
        Task DeleteCentralUnitTunnelInfoAsync(long centralUnitId, NetworkCredential credentials);

        CentralUnitInfo GetCentralUnitDetails(long centralUnitId, NetworkCredential credentials);

        Task<CentralUnitInfo> GetCentralUnitDetailsAsync(long centralUnitId, NetworkCredential credentials);

        bool IsCentralUnitConnectedToCloud(long centralUnitid, NetworkCredential credentials);
        Task<bool> IsCentralUnitConnectedToCloudAsync(long centralUnitid, NetworkCredential credentials);
    }
}
