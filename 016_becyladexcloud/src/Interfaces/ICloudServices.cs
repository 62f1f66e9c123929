/*
 * Declares a higher-level cloud API covering much the same operations as the per-area data-source
 * clients: central units, installations with their users and groups, channels, subscriptions,
 * relay fingerprints and tunnel info. Unlike those clients, no member takes a NetworkCredential,
 * so callers work only with ids and model objects. Most operations again come as blocking and
 * Task-returning pairs.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using be.cyladex.cloud.Models;

namespace be.cyladex.cloud.Interfaces
{
    public interface ICloudServices
    {
        CentralUnitInfo AddCentralUnit(InstallationInfo installation, CentralUnitInfo centralUnitInfo);
        Task<CentralUnitInfo> AddCentralUnitAsync(InstallationInfo installation, CentralUnitInfo centralUnitInfo);
        Task<CentralUnitInfo> DeleteCentralUnitAsync(InstallationInfo installation, CentralUnitInfo centralUnitInfo);
        /// <summary>
        /// Takes the installation and the device rather than a ready ChannelInfo, unlike
        /// AddChannelInfo on the channel data-source client.
        /// </summary>
        ChannelInfo AddChannelInfo(InstallationInfo installation, DeviceInfo device);

        /// <summary>
        /// The blocking form accepts users and central units but, unlike AddInstallationAsync
        /// below, no list of groups.
        /// </summary>
        InstallationInfo AddInstallation(string installationName, UserInfo systemIntegratorCloudUser,
            List<InstallationUser> installationUsers, List<CentralUnitInfo> centralUnitInfos);

        /// <summary>
        /// Builds one installation from a name, a UserInfo and lists of users, groups and central
        /// units to attach, and yields the resulting InstallationInfo.
        /// </summary>
        Task<InstallationInfo> AddInstallationAsync(string installationName, UserInfo systemIntegratorCloudUser,
            List<InstallationUser> installationUsers, List<InstallationGroup> installationGroups,
            List<CentralUnitInfo> centralUnitInfos);
        InstallationGroup AddInstallationGroup(InstallationInfo installation, InstallationGroup installationGroup);
        Task<InstallationGroup> AddInstallationGroupAsync(InstallationInfo installation, InstallationGroup installationGroup);

        InstallationUser AddInstallationUser(InstallationInfo installation, InstallationUser installationUser);

        Task<InstallationUser> AddInstallationUserAsync(InstallationInfo installation,
            InstallationUser installationUser);

        bool IsCentralUnitConnectedToCloud(long id);
        Task<bool> IsCentralUnitConnectedToCloudAsync(long id);

        CentralUnitInfo GetCentralUnitInfo(long id);
        Task<CentralUnitInfo> GetCentralUnitInfoAsync(long id);
        Task<IEnumerable<InstallationInfo>> GetExistingInstallationForSerialAsync(string serialnumber);
        InstallationInfo GetInstallation(long id);
        Task<InstallationInfo> GetInstallationAsync(long id);
        IEnumerable<ServiceSubscriptionDetailInfo> GetServiceSubscriptions();
        Task<IEnumerable<ServiceSubscriptionDetailInfo>> GetServiceSubscriptionsAsync();
        IEnumerable<SshServerInfo> GetSshRelayServerFingerPrints();
        Task<IEnumerable<SshServerInfo>> GetSshRelayServerFingerPrintsAsync();

        /// <summary>
        /// Takes no boolean, unlike GetInstallations on the installation data-source client.
        /// </summary>
        IEnumerable<InstallationInfo> GetSystemIntegratorInstallations();

        Task<IEnumerable<InstallationInfo>> GetSystemIntegratorInstallationsAsync();
        IEnumerable<InstallationUser> GetInstallationUsers(long installationId);
        Task<IEnumerable<InstallationUser>> GetInstallationUsersAsync(long installationId);
        Task<IEnumerable<InstallationGroup>> GetInstallationGroupAsync(long installationId);
        /// <summary>
        /// Unlike DeleteInstallation on the installation client, which returns an InstallationInfo,
        /// removal here returns nothing.
        /// </summary>
        void RemoveInstallation(long id);
        Task RemoveInstallationAsync(long id);
        void RemoveCentralUnitTunnelInfo(long centralUnitId);
        Task RemoveCentralUnitTunnelInfoAsync(long centralUnitId);
    }
}
