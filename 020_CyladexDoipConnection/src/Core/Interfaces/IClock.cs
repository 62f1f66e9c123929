/*
 * Fetches clocks using a raw protobuf request and response.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface IClock
  {
    Task<GetClocksResponse> GetClocksAsync(GetClocksRequest request);
  }
}
