/*
 * Contracts for three lookup repositories: installations, service subscriptions and SSH relay
 * servers. Each is filled asynchronously by Load, indexed by id or name, and raises
 * property-change notifications.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

using be.cyladex.cloud.Models;

namespace be.cyladex.nbtbase
{
	public interface IInstallationsRepository : INotifyPropertyChanged
	{
		InstallationInfo this[long installationId] { get; }

		List<InstallationInfo> GetInstallations();

		Task Load();
	}

	public interface IServiceSubscriptionRepository : INotifyPropertyChanged
	{
		ServiceSubscriptionDetailInfo this[string serviceSubscriptionName] { get; }

		List<ServiceSubscriptionDetailInfo> GetServiceSubscriptions();

		Task Load();
	}

	public interface ISshRelayServerRepository : INotifyPropertyChanged
	{
		SshServerInfo this[string serverName] { get; }

		Task Load();
	}
}
