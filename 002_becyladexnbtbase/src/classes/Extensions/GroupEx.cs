/*
 * Converts a Group into an InstallationGroup, copying its name and taking the address's mNr as the
 * IdInProsoft value.
 */
using be.cyladex.cloud.Models;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.users;

namespace be.cyladex.nbtbase.Classes.Extensions
{
  public static class GroupEx
  {
    public static InstallationGroup ToInstallationGroup(this Group group)
    {
      return new InstallationGroup()
      {
        IdInProsoft = group.Address.mNr,
        Name = group.Name
      };
    }
  }
}
