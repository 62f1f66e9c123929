using System;
using System.Net;

namespace be.cyladex.prosoft.Interfaces
{
	/// <summary>
	/// Keeps the cloud device id and its credentials between sessions, when the user asks for it.
	/// </summary>
	public interface ICredentialStore
	{
		/// <summary>
		/// Null when nothing is stored.
		/// </summary>
		Tuple<long, NetworkCredential> GetSavedDeviceCredentials();

		void SaveDeviceCredentials(long deviceId, NetworkCredential credentials);

		void ClearPersistancyDeviceCredentials();

		bool HasDeviceCredentialsStored();
	}
}
