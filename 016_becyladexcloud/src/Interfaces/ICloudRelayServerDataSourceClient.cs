/*
 * Declares calls that fetch SSH relay server fingerprints and reverse tunnel properties with
 * caller-supplied credentials. Fingerprints come blocking or awaitable, tunnel properties blocking
 * only.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using be.cyladex.cloud.Models;

namespace be.cyladex.cloud.Interfaces
{
    public interface ICloudRelayServerDataSourceClient
    {
        IEnumerable<SshServerInfo> GetSshRelayServerFingerPrints(NetworkCredential credentials);
        Task<IEnumerable<SshServerInfo>> GetSshRelayServerFingerPrintsAsync(NetworkCredential credentials);
        ReverseTunnelProperties GetReverseTunnelProperties(NetworkCredential credentials);
    }
}
