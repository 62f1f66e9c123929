/*
 * Keeps two cloud-backed services side by side. RegisterAmqpService adds channel info for an
 * installation, tied to whatever device the credential manager currently holds, and refuses when
 * there is none. InstallationsRepository keeps an in-memory map of installations keyed by id. Load
 * fills that map from the cloud service, and the indexer and GetInstallations read it, so both see
 * nothing until a load completes.
 */
using be.cyladex.cloud.Interfaces;
using be.cyladex.cloud.Models;
using be.cyladex.connection.Interfaces;
using System;
using System.Collections.Generic;

namespace be.cyladex.nbtbase.Classes
{
    public class RegisterAmqpService : IRegisterAmqpService
    {
        private readonly ICredentialManager _credentialManager;
        private readonly ICloudServices _cloudService;

        /// <summary>
        /// Reads through to the credential manager on every access, so it follows logins, restores
        /// and removals made there.
        /// </summary>
        public DeviceInfo Device => _credentialManager.Device;
        public RegisterAmqpService(ICloudServices cloudService, ICredentialManager credentialManager)
        {
            _cloudService = cloudService;
            _credentialManager = credentialManager;
        }

        public void RegisterToAmqp(long installationId)
        {
            // The device is passed to AddChannelInfo, so without one a plain Exception is thrown
            // before any cloud call.
            if (_credentialManager.Device == null)
                throw new Exception("No valid device found for registration");

            var installationItem = new InstallationInfo
            {
                InstallationId = installationId
            };

            _cloudService.AddChannelInfo(installationItem, _credentialManager.Device);
        }
    }

    public class InstallationsRepository : IInstallationsRepository, System.ComponentModel.INotifyPropertyChanged
    {
        private ICloudServices CloudService { get; set; }
        public InstallationInfo this[long installationNameId]
        {
            get
            {
                // An unknown id yields null rather than throwing.
                if (_installationDictionary.ContainsKey(installationNameId))
                {
                    return _installationDictionary[installationNameId];
                }
                return null;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;


        private IDictionary<long, InstallationInfo> _installationDictionary = new Dictionary<long, InstallationInfo>();

        public InstallationsRepository(ICloudServices cloudService)
        {
            CloudService = cloudService;
        }

        /// <summary>
        /// Returns a new list, so callers changing it leave the map untouched.
        /// </summary>
        public List<InstallationInfo> GetInstallations() => new List<InstallationInfo>(_installationDictionary.Values);
        public async System.Threading.Tasks.Task Load()
        {
            // Cleared before the await, so the map is empty while loading and stays empty if the
            // fetch throws.
            _installationDictionary.Clear();

            var installations = await CloudService.GetSystemIntegratorInstallationsAsync();
            foreach (var installation in installations)
            {
                // Assignment instead of Add means a duplicate InstallationId keeps the last entry
                // rather than throwing.
                _installationDictionary[installation.InstallationId] = installation;
            }

            // Raised once per completed load under the name InstallationDictionary, which
            // listeners must match.
            OnPropertyChanged("InstallationDictionary");
        }

        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged == null)
                return;

            PropertyChanged.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
