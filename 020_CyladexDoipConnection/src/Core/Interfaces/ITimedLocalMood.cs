/*
 * Declares on, off and toggle commands for a timed local mood, each taking its DeviceAddress and
 * returning a Task without a result.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  /// <summary>
  /// Timed local mood commands.
  /// </summary>
  public interface ITimedLocalMood
  {
    Task OnAsync(DeviceAddress timedLocalMoodAddress);

    Task OffAsync(DeviceAddress timedLocalMoodAddress);

    Task ToggleAsync(DeviceAddress timedLocalMoodAddress);
  }
}
