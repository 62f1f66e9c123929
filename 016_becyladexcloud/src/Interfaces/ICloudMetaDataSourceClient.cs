/*
 * Declares a single call that reads cloud metadata without credentials.
 */
using be.cyladex.cloud.Models;

namespace be.cyladex.cloud.Interfaces
{
    public interface ICloudMetaDataSourceClient
    {
        CloudDataInfo GetCloudDataInfo();
    }
}
