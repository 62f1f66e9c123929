/*
 * Wraps six cloud data-source clients behind ICloudServices and passes the current device
 * credentials into each call. Nearly every public method follows one pattern: check HasCredentials
 * and throw NonValidCredentialsFoundException if no device is set, then forward the request with
 * GetDeviceCredentials(). On failure it checks the exception message for "Bad credentials", asks
 * the credential manager to remove the stored credentials, and rethrows the original exception.
 * Most operations come in a blocking and an async form with the same checks, and the async ones
 * use ConfigureAwait(false). AddChannelInfo adds a get-or-create step under a type-wide lock, and
 * the installation-creation methods validate the name first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using be.cyladex.cloud.Interfaces;
using be.cyladex.cloud.Models;
using be.cyladex.nbtbase.Classes.Exceptions;

namespace be.cyladex.cloud
{
	public class CloudService : ICloudServices
	{
		/// <summary>
		/// Used for installations and for the central units, users and groups attached to them.
		/// </summary>
		private ICloudInstallationDataSourceClient _cloudInstallationDataSourceClient;
		private ICloudCentralUnitDataSourceClient _cloudCentralUnitDataSourceClient;
		/// <summary>
		/// The single source of the device credentials passed on every call, and the object whose
		/// credentials are cleared when a call fails with the bad-credentials message.
		/// </summary>
		private ICredentialManager _credentialService;

		private ICloudRelayServerDataSourceClient _cloudRelayServerDataSourceClient;
		private ICloudServiceSubscriptionDataSourceClient _cloudServiceSubscriptionDataSourceClient;
		private ICloudInstallationChannelDataSourceClient _cloudInstallationChannelDataSourceClient;

		/// <summary>
		/// serviceServerClient becomes the subscription client and relayServerClient the
		/// relay-server client. Every argument is stored as given with no null checks, so a null
		/// client fails only when one of its methods is first used.
		/// </summary>
		public CloudService(ICredentialManager credentialService,
							ICloudInstallationDataSourceClient cloudInstallationDataSourceClient,
							ICloudCentralUnitDataSourceClient cloudCentralUnitDataSourceClient,
							ICloudRelayServerDataSourceClient relayServerClient,
							ICloudServiceSubscriptionDataSourceClient serviceServerClient,
							ICloudInstallationChannelDataSourceClient cloudInstallationChannelDataSourceClient)
		{
			_credentialService = credentialService;
			_cloudInstallationChannelDataSourceClient = cloudInstallationChannelDataSourceClient;
			_cloudRelayServerDataSourceClient = relayServerClient;
			_cloudServiceSubscriptionDataSourceClient = serviceServerClient;
			_cloudInstallationDataSourceClient = cloudInstallationDataSourceClient;
			_cloudCentralUnitDataSourceClient = cloudCentralUnitDataSourceClient;
		}

		/// <summary>
		/// The credentials check runs before the try, so NonValidCredentialsFoundException never
		/// passes through the bad-credentials handling below.
		/// </summary>
		public CentralUnitInfo AddCentralUnit(InstallationInfo installation, CentralUnitInfo centralUnitInfo)
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				// GetDeviceCredentials is called afresh on every request rather than being cached
				// in this class.
				return _cloudInstallationDataSourceClient.AddCentralUnit(installation, centralUnitInfo, _credentialService.GetDeviceCredentials());
			}
			catch (Exception exc)
			{
				// Detection relies only on the exception text. Any failure whose message contains
				// the phrase clears the stored credentials, whatever its type, and other failures
				// leave them alone. If RemoveCredentials itself throws, that exception replaces
				// the original one.
				if (exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}
				
				// A bare throw keeps the original stack trace for the caller.
				throw;
			}
		}

		public async Task<CentralUnitInfo> AddCentralUnitAsync(InstallationInfo installation, CentralUnitInfo centralUnitInfo)
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				// Because of ConfigureAwait(false), the catch block may run on a thread-pool
				// thread instead of the caller's context, so RemoveCredentials can be called from
				// any thread here.
				return await _cloudInstallationDataSourceClient.AddCentralUnitAsync(installation, centralUnitInfo, _credentialService.GetDeviceCredentials()).ConfigureAwait(false);
			}
			catch (Exception exc)
			{
				if (exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		/// <summary>
		/// Works as get-or-create for the installation's channel. It first asks for the existing
		/// channel and adds one only when the lookup fails with the specific "No
		/// installationChannel" message. The device argument is used only when creating.
		/// </summary>
		public ChannelInfo AddChannelInfo(InstallationInfo installation, DeviceInfo device)
		{
			// Locking on the Type object serializes this method across every CloudService instance
			// in the process, so two callers cannot both miss the lookup and create the channel
			// twice. Any other code that locks the same Type object also contends for this lock.
			lock (this.GetType())
			{
				if (HasCredentials() == false)
				{
					throw new NonValidCredentialsFoundException("Current credentials are not valid");
				}

				try
				{
					// The lookup uses only the installation id and the credentials.
					return _cloudInstallationChannelDataSourceClient.GetChannelInfo(installation.InstallationId, _credentialService.GetDeviceCredentials());
				}
				catch (Exception exc)
				{
					if (exc.Message.Contains("No installationChannel with that installationID and deviceID"))
					{
						var channel = new ChannelInfo
						{
							Installation = installation,
							Device = device
						};

						// This add runs inside the catch block, so an exception from it propagates
						// directly without the bad-credentials check.
						return _cloudInstallationChannelDataSourceClient.AddChannelInfo(channel, _credentialService.GetDeviceCredentials());
					}
					// Reached only when the lookup failed for a reason other than a missing
					// channel.
					if (exc.Message.Contains("Bad credentials"))
					{
						_credentialService.RemoveCredentials();
					}

					throw;
				}
			}
		}

		/// <summary>
		/// Name validation runs inside the try, so its FormatException also passes through the
		/// message check before being rethrown. Its text does not contain the credentials phrase,
		/// so the credentials survive.
		/// </summary>
		public InstallationInfo AddInstallation(string installationName, UserInfo systemIntegratorCloudUser, List<InstallationUser> installationUsers, List<CentralUnitInfo> centralUnitInfos)
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				VerifyNewInstallationName(installationName);

				// Users are attached through the initializer after construction; unlike the async
				// overload, no groups are set here.
				InstallationInfo installation = new InstallationInfo(installationName, centralUnitInfos)
				{
					InstallationUsers = installationUsers
				};

				return _cloudInstallationDataSourceClient.AddInstallation(installation, _credentialService.GetDeviceCredentials());
			}
			catch (Exception exc)
			{
				if (exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		/// <summary>
		/// Follows the same flow as AddInstallation and also copies installationGroups onto the new
		/// InstallationInfo before sending it.
		/// </summary>
		public async Task<InstallationInfo> AddInstallationAsync(string installationName, UserInfo systemIntegratorCloudUser, List<InstallationUser> installationUsers, List<InstallationGroup> installationGroups, List<CentralUnitInfo> centralUnitInfos)
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				VerifyNewInstallationName(installationName);

				InstallationInfo installation = new InstallationInfo(installationName, centralUnitInfos)
				{
					InstallationUsers = installationUsers,
					InstallationGroups = installationGroups
				};

				return await _cloudInstallationDataSourceClient.AddInstallationAsync(installation, _credentialService.GetDeviceCredentials()).ConfigureAwait(false);
			}
			catch (Exception exc)
			{
				if (exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		public InstallationGroup AddInstallationGroup(InstallationInfo installation, InstallationGroup installationGroup)
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				return _cloudInstallationDataSourceClient.AddInstallationGroup(installation, installationGroup, _credentialService.GetDeviceCredentials());
			}
			catch (Exception exc)
			{
				if (exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		public async Task<InstallationGroup> AddInstallationGroupAsync(InstallationInfo installation, InstallationGroup installationGroup)
		{

			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				return await _cloudInstallationDataSourceClient.AddInstallationGroupAsync(installation, installationGroup, _credentialService.GetDeviceCredentials()).ConfigureAwait(false);
			}
			catch (Exception exc)
			{
				if (exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		public InstallationUser AddInstallationUser(InstallationInfo installation, InstallationUser installationUser)
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				return _cloudInstallationDataSourceClient.AddInstallationUser(installation, installationUser, _credentialService.GetDeviceCredentials());
			}
			catch (Exception exc)
			{
				if (exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		public async Task<InstallationUser> AddInstallationUserAsync(InstallationInfo installation, InstallationUser installationUser)
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				return await _cloudInstallationDataSourceClient.AddInstallationUserAsync(installation, installationUser, _credentialService.GetDeviceCredentials()).ConfigureAwait(false);
			}
			catch (Exception exc)
			{
				if (exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		/// <summary>
		/// Lookups by id go to the central-unit client for units and to the installation client for
		/// installations. The id is forwarded without any range check.
		/// </summary>
		public CentralUnitInfo GetCentralUnitInfo(long id)
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				return _cloudCentralUnitDataSourceClient.GetCentralUnitDetails(id, _credentialService.GetDeviceCredentials());
			}
			catch (Exception exc)
			{
				if (exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		public async Task<CentralUnitInfo> GetCentralUnitInfoAsync(long id)
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				return await _cloudCentralUnitDataSourceClient.GetCentralUnitDetailsAsync(id, _credentialService.GetDeviceCredentials()).ConfigureAwait(false);
			}
			catch(Exception exc)
			{
				if(exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		public InstallationInfo GetInstallation(long id)
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				return _cloudInstallationDataSourceClient.GetInstallationDetails(id, _credentialService.GetDeviceCredentials());
			}
			catch(Exception exc)
			{
				if(exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		public async Task<InstallationInfo> GetInstallationAsync(long id)
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				return await _cloudInstallationDataSourceClient.GetInstallationDetailsAsync(id, _credentialService.GetDeviceCredentials()).ConfigureAwait(false);
			}
			catch (Exception exc)
			{
				if (exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		/// <summary>
		/// Subscriptions and relay-server fingerprints need no input beyond the credentials.
		/// </summary>
		public IEnumerable<ServiceSubscriptionDetailInfo> GetServiceSubscriptions()
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				return _cloudServiceSubscriptionDataSourceClient.GetServiceSubscriptions(_credentialService.GetDeviceCredentials());
			}
			catch (Exception exc)
			{
				if (exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		public async Task<IEnumerable<ServiceSubscriptionDetailInfo>> GetServiceSubscriptionsAsync()
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				return await _cloudServiceSubscriptionDataSourceClient.GetServiceSubscriptionsAsync(_credentialService.GetDeviceCredentials()).ConfigureAwait(false);
			}
			catch (Exception exc)
			{
				if (exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		public IEnumerable<SshServerInfo> GetSshRelayServerFingerPrints()
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				// The enumerable is returned exactly as the client produced it. If it is evaluated
				// lazily, enumeration happens outside this try block, and a bad-credentials
				// failure at that point would not clear the credentials.
				return _cloudRelayServerDataSourceClient.GetSshRelayServerFingerPrints(_credentialService.GetDeviceCredentials());
			}
			catch (Exception exc)
			{
				if (exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		public async Task<IEnumerable<SshServerInfo>> GetSshRelayServerFingerPrintsAsync()
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				return await _cloudRelayServerDataSourceClient.GetSshRelayServerFingerPrintsAsync(_credentialService.GetDeviceCredentials()).ConfigureAwait(false);
			}
			catch (Exception exc)
			{
				if (exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		public IEnumerable<InstallationInfo> GetSystemIntegratorInstallations()
		{
			if (HasCredentials() == false) 
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				return _cloudInstallationDataSourceClient.GetInstallations(_credentialService.GetDeviceCredentials(), true);
			}
			catch (Exception exc)
			{
				if (exc.Message.Contains("Bad credentials"))
				{
					// Unlike the other methods, a failure while removing credentials is swallowed
					// here, so the caller always receives the original exception from
					// GetInstallations.
					try
					{
						_credentialService.RemoveCredentials();
					}
					catch (Exception) { }
				}
				
				throw;
			}
		}

		public async Task<IEnumerable<InstallationInfo>> GetSystemIntegratorInstallationsAsync()
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				return await _cloudInstallationDataSourceClient.GetInstallationsAsync(_credentialService.GetDeviceCredentials(), true).ConfigureAwait(false);
			}
			catch (Exception exc)
			{
				if(exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		/// <summary>
		/// Forwards the serial number as given, without trimming or null checks.
		/// </summary>
		public async Task<IEnumerable<InstallationInfo>> GetExistingInstallationForSerialAsync(string serialnumber)
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				return await _cloudInstallationDataSourceClient.GetExistingInstallationForSerialAsync(serialnumber,_credentialService.GetDeviceCredentials()).ConfigureAwait(false);
			}
			catch (Exception exc)
			{
				if (exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		public async Task<IEnumerable<InstallationUser>> GetInstallationUsersAsync(long installationId)
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				return await _cloudInstallationDataSourceClient.GetInstallationUsersAsync(installationId, _credentialService.GetDeviceCredentials()).ConfigureAwait(false);
			}
			catch (Exception exc)
			{
				if (exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		public async Task<IEnumerable<InstallationGroup>> GetInstallationGroupAsync(long installationId)
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				return await _cloudInstallationDataSourceClient.GetInstallationGroupsAsync(installationId, _credentialService.GetDeviceCredentials()).ConfigureAwait(false);
			}
			catch (Exception exc)
			{
				if (exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		/// <summary>
		/// The blocking counterpart of GetInstallationUsersAsync, with identical credential
		/// handling.
		/// </summary>
		public IEnumerable<InstallationUser> GetInstallationUsers(long installationId)
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				return _cloudInstallationDataSourceClient.GetInstallationUsers(installationId, _credentialService.GetDeviceCredentials());
			}
			catch (Exception exc)
			{
				if (exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}
				
				throw;
			}
		}

		#region private helper methods 

		/// <summary>
		/// Only checks that a device is set on the manager and does not verify the credentials with
		/// the server. Credentials the server rejects still pass here and are handled by the
		/// message check in each caller.
		/// </summary>
		private bool HasCredentials()
		{
			return _credentialService.Device != null;
		}

		#endregion
		
		/// <summary>
		/// A failure to reach the server surfaces as an exception, not as a false result.
		/// </summary>
		public bool IsCentralUnitConnectedToCloud(long id)
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				return _cloudCentralUnitDataSourceClient.IsCentralUnitConnectedToCloud(id, _credentialService.GetDeviceCredentials());
			}
			catch(Exception exc)
			{
				if(exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		public async Task<bool> IsCentralUnitConnectedToCloudAsync(long id)
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				return await _cloudCentralUnitDataSourceClient.IsCentralUnitConnectedToCloudAsync(id, _credentialService.GetDeviceCredentials()).ConfigureAwait(false);
			}
			catch(Exception exc)
			{
				if(exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		public async Task<CentralUnitInfo> DeleteCentralUnitAsync(InstallationInfo installation, CentralUnitInfo centralUnitInfo)
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				return await _cloudInstallationDataSourceClient.DeleteCentralUnitAsync(installation, centralUnitInfo, _credentialService.GetDeviceCredentials()).ConfigureAwait(false);
			}
			catch (Exception exc)
			{
				if (exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		/// <summary>
		/// Returns nothing, so success is signalled only by the absence of an exception.
		/// </summary>
		public void RemoveInstallation(long id)
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				_cloudInstallationDataSourceClient.DeleteInstallation(id, _credentialService.GetDeviceCredentials());
			}
			catch(Exception exc)
			{
				if(exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		/// <summary>
		/// Tunnel-info removal goes through the central-unit client and uses the unit id alone.
		/// </summary>
		public void RemoveCentralUnitTunnelInfo(long centralUnitId)
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				_cloudCentralUnitDataSourceClient.DeleteCentralUnitTunnelInfo(centralUnitId, _credentialService.GetDeviceCredentials());
			}
			catch(Exception exc)
			{
				if(exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		public async Task RemoveCentralUnitTunnelInfoAsync(long centralUnitId)
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				await _cloudCentralUnitDataSourceClient.DeleteCentralUnitTunnelInfoAsync(centralUnitId, _credentialService.GetDeviceCredentials()).ConfigureAwait(false);
			}
			catch (Exception exc)
			{
				if (exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		public async Task RemoveInstallationAsync(long id)
		{
			if (HasCredentials() == false)
			{
				throw new NonValidCredentialsFoundException("Current credentials are not valid");
			}

			try
			{
				await _cloudInstallationDataSourceClient.DeleteInstallationAsync(id, _credentialService.GetDeviceCredentials()).ConfigureAwait(false);
			}
			catch (Exception exc)
			{
				if (exc.Message.Contains("Bad credentials"))
				{
					_credentialService.RemoveCredentials();
				}

				throw;
			}
		}

		#region Helper methods
		/// <summary>
		/// Rejects names containing any character from Path.GetInvalidFileNameChars, a set that
		/// depends on the platform. For example, "Hall/A" fails because '/' is in the set on every
		/// platform, while "Hall A" passes. A null name throws from ToCharArray before the check
		/// runs.
		/// </summary>
		private void VerifyNewInstallationName(string installationName)
		{
			var invalids = Path.GetInvalidFileNameChars();
			if(installationName.ToCharArray().Where(character => invalids.Any(x => x == character)).Any())
			{
				// The message lists every invalid character, separated by spaces. These include
				// control characters, so the text can be long and partly unprintable.
				throw new FormatException(string.Format("Invalid character found in installation name. installation naam cannot contain charachters {0}", string.Join(" ", invalids.Select(c => c.ToString()))));
			}
		}
		#endregion
	}

    /// <summary>
    /// Extends the central-unit model with PublicIp and PublicPort as plain settable values.
    /// </summary>
    public class RemoteCentralUnitInfo : CentralUnitInfo
    {
        public RemoteCentralUnitInfo()
        {

        }

        public string PublicIp { get; set; }
        public int PublicPort { get; set; }
    }
}
