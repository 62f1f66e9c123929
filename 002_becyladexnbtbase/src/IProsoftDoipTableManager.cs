/*
 * Declares the DOIP table manager contract. Beyond IDoipTableManager it raises property-change
 * notifications and adds asynchronous calls that attach an installation to DOIP tables, or remove
 * one, through a supplied cloud service.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

using be.cyladex.cloud.Interfaces;
using be.cyladex.cloud.Models;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtbase
{
	public interface IProsoftDoipTableManager : IDoipTableManager, INotifyPropertyChanged
	{
		Task<InstallationInfo> AddInstallationToDoipAsync(string installationName, UserInfo systemIntegratorCloudUser, List<InstallationUser> installationUsers, List<InstallationGroup> installationGroups, ICloudServices cloudService);

		Task RemoveDoipTableFromInstallationAsync(InstallationInfo installation, ICloudServices cloudService);
	}
}
