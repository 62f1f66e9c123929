/*
 * Exposes a single call that turns a general mood on.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface IGeneralMood
  {
    Task OnAsync(DeviceAddress generalMoodAddress);
  }
}
