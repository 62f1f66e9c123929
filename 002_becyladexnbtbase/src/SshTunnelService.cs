/*
 * Passes a central unit's SSH tunnel requests through to the cloud service, in blocking and
 * task-based forms. The getters copy the relay server name and port and the ProsoftUser
 * credentials from the central unit info into a new SshTunnelInfo. The delete methods forward the
 * id unchanged.
 */
using be.cyladex.cloud.Interfaces;
using be.cyladex.cloud.Models;
using be.cyladex.communication;
using be.cyladex.communication.Interfaces;
using System;
using System.Threading.Tasks;

namespace be.cyladex.nbtbase
{
    public class SshTunnelService : ISshTunnelService
    {
        public SshTunnelService(ICloudServices cloudService)
        {
            CloudService = cloudService;
        }

        public void DeleteSshTunnelInfo(long centralUnitId)
        {
            CloudService.RemoveCentralUnitTunnelInfo(centralUnitId);
        }

        public Task DeleteSshTunnelInfoAsync(long centralUnitId)
        {
            return CloudService.RemoveCentralUnitTunnelInfoAsync(centralUnitId);
        }

        /// <summary>
        /// Uses the same mapping as the async version: only these four fields are carried over, and
        /// nothing else from the central unit info is kept.
        /// </summary>
        public SshTunnelInfo GetSshTunnelInfo(long centralUnitId)
        {
            var info = CloudService.GetCentralUnitInfo(centralUnitId);
            return new SshTunnelInfo
            {
                SshRelayServerName = info.SshRelayServerName, SshRelayServerPort = info.SshRelayServerPort, ProsoftUser = info.ProsoftUser,
                ProsoftUserPassword = info.ProsoftUserPassword
            };
        }

        /// <summary>
        /// ConfigureAwait(false) lets the mapping run on any thread, since nothing here needs the
        /// caller's context.
        /// </summary>
        public async Task<SshTunnelInfo> GetSshTunnelInfoAsync(long centralUnitId)
        {
            var info = await CloudService.GetCentralUnitInfoAsync(centralUnitId).ConfigureAwait(false);
            return new SshTunnelInfo
            {
                ProsoftUser = info.ProsoftUser,
                ProsoftUserPassword = info.ProsoftUserPassword,
                SshRelayServerName = info.SshRelayServerName,
                SshRelayServerPort = info.SshRelayServerPort
            };
        }

        private ICloudServices CloudService { get; set; }
    }
}
