/*
 * Attaches to a configuration file by address, fetches that file, and lists configuration info.
 * The list can be filtered by tdsNumber, which defaults to null.
 */
using be.cyladex.g3.proto.endpoints;
using Cyladex.Doip.Connection.Core.Exceptions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface IConfigurationFile
  {
    Task AttachToConfigurationFileAsync(Address address);
    Task<FileInfo> GetConfigurationFileAsync(Address address);
    Task<List<ConfigurationInfo>> GetConfigurationsInfoAsync(string tdsNumber = null);
  }
}
