/*
 * Declares how channel information is added and fetched, blocking or awaitable. Retrieval is keyed
 * by an installation id and returns a single ChannelInfo.
 */
using System.Net;
using System.Threading.Tasks;
using be.cyladex.cloud.Models;

namespace be.cyladex.cloud.Interfaces
{
    public interface ICloudInstallationChannelDataSourceClient
    {
        ChannelInfo AddChannelInfo(ChannelInfo channelInfo, NetworkCredential credentials);
        Task<ChannelInfo> AddChannelInfoAsync(ChannelInfo channelInfo, NetworkCredential credentials);
        ChannelInfo GetChannelInfo(long installationId, NetworkCredential credentials);
        Task<ChannelInfo> GetChannelInfoAsync(long installationId, NetworkCredential credentials);
    }
}
