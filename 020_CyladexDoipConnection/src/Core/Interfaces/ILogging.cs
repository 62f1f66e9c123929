using be.cyladex.g3.proto.endpoints;
using System;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  /// <summary>
  /// Log level setting and listening.
  /// </summary>
  public interface ILogging
  {
    /// <summary>Update the global logLevel of the logServer.</summary>
    /// <param name="logLevel">new LogLevelValue.</param>
    Task SetLoglevelAsync(LogLevel logLevel);

    /// <summary>
    /// Defaults to Trace, the broadest level.
    /// </summary>
    Task<IObservable<string>> ListenAsync(LogLevel logLevel = LogLevel.Trace);
  }
}
