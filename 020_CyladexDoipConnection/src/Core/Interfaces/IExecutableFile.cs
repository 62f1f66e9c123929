/*
 * Fetches executable file info for one integer tdsNumber, asynchronously.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface IExecutableFile
  {
    Task<ExecutableFileInfo> GetExecutableFileAsync(int tdsNumber);
  }
}
