/*
 * Declares how the UserInfo for a set of credentials is fetched, blocking or awaitable.
 */
using System.Net;
using System.Threading.Tasks;
using be.cyladex.cloud.Models;

namespace be.cyladex.cloud.Interfaces
{
    public interface ICloudUserDataSourceClient
    {
        UserInfo GetUser(NetworkCredential credentials);
        Task<UserInfo> GetUserAsync(NetworkCredential credential);
    }
}
