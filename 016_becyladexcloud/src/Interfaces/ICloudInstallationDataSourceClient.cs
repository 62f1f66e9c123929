/*
 * Declares the cloud calls that manage installations and what belongs to them: creating, deleting,
 * listing and reading installations, and attaching users, groups and central units. Calls that add
 * something to an existing installation take the parent InstallationInfo alongside the new child.
 * Every call carries caller-supplied credentials, and most come as a blocking method plus a
 * Task-returning twin.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using be.cyladex.cloud.Models;

namespace be.cyladex.cloud.Interfaces
{
    public interface ICloudInstallationDataSourceClient
    {
        InstallationInfo AddInstallation(InstallationInfo installation, NetworkCredential credentials);
        Task<InstallationInfo> AddInstallationAsync(InstallationInfo installation, NetworkCredential credentials);
        InstallationGroup AddInstallationGroup(InstallationInfo installation, InstallationGroup installationGroup, NetworkCredential credentials);
        Task<InstallationGroup> AddInstallationGroupAsync(InstallationInfo installation, InstallationGroup installationGroup, NetworkCredential credentials);
        InstallationUser AddInstallationUser(InstallationInfo installation, InstallationUser installationUser, NetworkCredential credentials);
        Task<InstallationUser> AddInstallationUserAsync(InstallationInfo installation, InstallationUser installationUser, NetworkCredential credentials);

        Task<CentralUnitInfo> AddCentralUnitAsync(InstallationInfo installation, CentralUnitInfo centralUnitInfo,
            NetworkCredential credentials);

        CentralUnitInfo AddCentralUnit(InstallationInfo installation, CentralUnitInfo centralUnitInfo,
            NetworkCredential credentials);

        Task<CentralUnitInfo> DeleteCentralUnitAsync(InstallationInfo installation, CentralUnitInfo centralUnitInfo,
            NetworkCredential credentials);

        /// <summary>
        /// Deletion is by id and returns an InstallationInfo, unlike the central-unit tunnel
        /// delete, which returns nothing.
        /// </summary>
        InstallationInfo DeleteInstallation(long installationId, NetworkCredential credentials);
        Task<InstallationInfo> DeleteInstallationAsync(long installationId, NetworkCredential credentials);
        IEnumerable<InstallationInfo> GetInstallations(NetworkCredential credentials, bool systemIntegratorInstallationsOnly);
        Task<IEnumerable<InstallationInfo>> GetInstallationsAsync(NetworkCredential credentials, bool systemIntegratorInstallationsOnly);
        InstallationInfo GetInstallationDetails(long installationId, NetworkCredential credentials);
        Task<InstallationInfo> GetInstallationDetailsAsync(long installationId, NetworkCredential credentials);
        /// <summary>
        /// Looks up by serial number string rather than by id and returns a List, so a serial may
        /// match zero, one or several installations, and callers need to handle the empty case.
        /// </summary>
        Task<List<InstallationInfo>> GetExistingInstallationForSerialAsync(string serialnumber,
            NetworkCredential networkCredentials);

        List<InstallationInfo> GetExistingInstallationForSerial(string serialnumber, NetworkCredential networkCredential);
        Task<IEnumerable<InstallationUser>> GetInstallationUsersAsync(long installationId, NetworkCredential credentials);
        /// <summary>
        /// Groups are read only through this awaitable form, while users also have the blocking
        /// GetInstallationUsers below.
        /// </summary>
        Task<IEnumerable<InstallationGroup>> GetInstallationGroupsAsync(long installationId, NetworkCredential credentials);

        IEnumerable<InstallationUser> GetInstallationUsers(long installationId, NetworkCredential credentials);
    }
}
