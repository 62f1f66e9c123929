/*
 * Declares listing of service subscription details for the given credentials, blocking or
 * awaitable; no filter or paging parameter is taken.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using be.cyladex.cloud.Models;

namespace be.cyladex.cloud.Interfaces
{
    public interface ICloudServiceSubscriptionDataSourceClient
    {
        IEnumerable<ServiceSubscriptionDetailInfo> GetServiceSubscriptions(NetworkCredential credentials);
        Task<IEnumerable<ServiceSubscriptionDetailInfo>> GetServiceSubscriptionsAsync(NetworkCredential credentials);
    }
}
