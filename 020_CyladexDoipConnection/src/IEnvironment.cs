/*
 * Reports the user, operating system and machine names as strings.
 */
namespace Cyladex.Doip.Connection
{
  public interface IEnvironment
  {
    string UserName { get; }
    string OsName { get; }
    string MachineName { get; }
  }
}
