using be.cyladex.g3.proto.endpoints;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  /// <summary>
  /// Reports from the client to the central unit or cloud.
  /// </summary>
  public interface IConnection
  {
    /// <summary>Set the version number of the current application.</summary>
    /// <param name="hardwareVersion">Number indicating the version of the GUI.</param>
    /// <param name="versionNumber">The version of the C# running.</param>
    Task SetVersionAsync(int hardwareVersion, int versionNumber);

    /// <summary>Used to send logs to the cloud.</summary>
    /// <param name="message">Message you want to write down.</param>
    /// <param name="logLevel">Severity of the message.</param>
    /// <param name="additionalTags">Addtional infromation to log.</param>
    void WriteLog(string message, LogLevel logLevel, IDictionary<string, string> additionalTags = null);

    /// <summary>Used for the OTA upgrade of the central unit. The gui or app will send the progress of the download.</summary>
    /// <param name="bytesDownloaded">The amount of bytes that already is downloaded.</param>
    /// <param name="totalBytesToDownload">The total amount of bytes that needs to be downloaded.</param>
    void UpgradeDownloadProgress(long bytesDownloaded, long totalBytesToDownload);

    /// <summary>Used for the OTA upgrade of the central unit. The gui or app will send the current upgrade progress.</summary>
    /// <param name="upgradeType">The steps during an OTA upgrade.</param>
    void UpgradeProgress(UpgradeProgressReport.Types.UpgradeType upgradeType);

    /// <summary>Update the display state of the interface.</summary>
    /// <param name="displayState">The display state of the interface.</param>
    void SetDisplayState(State displayState);
  }
}
