using be.cyladex.cloud.Interfaces;
using be.cyladex.cloud.Models;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reactive.Subjects;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace be.cyladex.nbtbase.Classes
{
    /// <summary>
    /// Provides an implementation for the ICredentialManager interface. 
    /// </summary>
    public class CredentialManager: ICredentialManager, INotifyPropertyChanged, IDisposable, ILogProvider
    {
        #region Private fields

        /// <summary>
        /// Goes into both the registered device and its login name.
        /// </summary>
        private int _tdsNumber;
        private ICloudUserDataSourceClient UserDataSource;
        /// <summary>
        /// Late subscribers are replayed only the entries logged in the last 30 seconds.
        /// </summary>
        private ReplaySubject<LogEntry> _relayLogStream = new ReplaySubject<LogEntry>(TimeSpan.FromSeconds(30));
        /// <summary>
        /// The character pool generated device passwords are drawn from. Changing it changes which
        /// characters those passwords can contain.
        /// </summary>
        private static char[] _validRandomCharacters ="abchefghjkmnpqrstuvwxyz0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ@&\"'(stop)$*%=+:/.,?<>#".ToCharArray();
        /// <summary>
        /// The length of the device password created on each Login.
        /// </summary>
        private const int _randomDevicePasswordLength = 16;
        #endregion

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region Properties
        /// <summary>
        /// Exposed only as IObservable, so callers can read the log but cannot push entries into
        /// it.
        /// </summary>
        public IObservable<LogEntry> LogStream => _relayLogStream;
        /// <summary>
        /// Gets the central user name
        /// </summary>
        private string CentralUserName { get; set; }

        /// <summary>
        /// Gets the central user password
        /// </summary>
        private string CentralUserPassword { get; set; }

        /// <summary>
        /// Gets the remote central user password
        /// </summary>
        private string RemoteCentralUserPassword{ get; set; }

        /// <summary>
        /// Gets the ssh relay server user name
        /// </summary>
        private string SshRelayServerUserName { get; set; }

        /// <summary>
        /// Gets the ssh relay server password
        /// </summary>
        private string SshRelayServerPassword{ get; set; }
        private DeviceInfo _device;

        /// <summary>
        /// Gets the current connected device info
        /// </summary>
        public DeviceInfo Device {
            get
            {
                return _device;
            }
            private set
            {
                // Assigning the current value does nothing: no cloud delete and no change
                // notification.
                if (_device == value)
                    return;

                // Must run before the field is replaced. BeforeDeviceChanged reads Device to find
                // the old id and credentials to delete on the cloud.
                BeforeDeviceChanged();
                _device = value;
                OnPropertyChanged(nameof(Device));
            }
        }

        /// <summary>
        /// Gets the cloud datasource client
        /// </summary>
        private ICloudDeviceDataSourceClient CloudDeviceDataSourceClient { get; set; }

        #endregion

        #region Constructor
        /// <summary>
        /// Creates a new instance of the CredentialManager class
        /// </summary>
        /// <param name="cloudDeviceDataSourceClient">The cloud datasource interface, used to manage device information on the remote server</param>
        /// <param name="userDataSource">The cloud user datasource, used to retrieve the user information</param>
        /// <param name="tdsNumber">The tds number used to register the device</param>
        public CredentialManager(ICloudDeviceDataSourceClient cloudDeviceDataSourceClient, ICloudUserDataSourceClient userDataSource, int tdsNumber)
        {
            // Each setting falls back to its Constants default when it is missing or empty in the
            // application config.
            CentralUserName = System.Configuration.ConfigurationManager.AppSettings["CentralUserName"];
            UserDataSource = userDataSource;
            if (String.IsNullOrEmpty(CentralUserName))
            {
                CentralUserName = Constants.DefaultCentralUserName;
            }
            CentralUserPassword = System.Configuration.ConfigurationManager.AppSettings["CentralPassword"];
            if (String.IsNullOrEmpty(CentralUserPassword))
            {
                CentralUserPassword = Constants.DefaultCentralPassword;
            }
            SshRelayServerUserName = System.Configuration.ConfigurationManager.AppSettings["SshRelayServerUserName"];
            if (String.IsNullOrEmpty(SshRelayServerUserName))
            {
                SshRelayServerUserName = Constants.DefaultSshRelayServerUserName;
            }
            SshRelayServerPassword = System.Configuration.ConfigurationManager.AppSettings["SshRelayServerPassword"];
            if (String.IsNullOrEmpty(SshRelayServerPassword))
            {
                SshRelayServerPassword = Constants.DefaultSshRelayServerPassword;
            }
            RemoteCentralUserPassword = System.Configuration.ConfigurationManager.AppSettings["RemoteCentralUserPassword"];
            if (String.IsNullOrEmpty(RemoteCentralUserPassword))
            {
                RemoteCentralUserPassword = Constants.DefaultRemoteCentralPassword;
            }
            _tdsNumber = tdsNumber;
            CloudDeviceDataSourceClient = cloudDeviceDataSourceClient;
        }
        #endregion

        #region IDisposable
        public void Dispose()
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Restores a previously connected remote device
        /// </summary>
        /// <param name="deviceId">The device id of connected device</param>
        /// <param name="deviceCredential">The credentials used to connect to the device</param>
        /// <returns>The task to be awaited</returns>
        public async Task RestoreDevice(long deviceId, NetworkCredential deviceCredential)
        {
            
            // The login name and password come from the caller's credential, not the server
            // response. Assigning Device first deletes any previously held device.
            DeviceInfo connectionDevice = await CloudDeviceDataSourceClient.GetDeviceDetailsAsync(deviceId, deviceCredential).ConfigureAwait(false);
            connectionDevice.DeviceLoginName = deviceCredential.UserName;
            connectionDevice.Password = deviceCredential.Password;
            Device = connectionDevice;
        }

        /// <summary>
        /// Removes all the saved credentials if there are any
        /// </summary>
        public void RemoveCredentials()
        {
            _relayLogStream.OnNext(new LogEntry(Origin.System, "Credentials", this.GetType().Name, $"Recieved request to purge the current credenials.", LogLevel.Verbose));
            // Setting null deletes the current device on the cloud through BeforeDeviceChanged,
            // then raises PropertyChanged.
            Device = null;
        }

        /// <summary>
        /// Generates a random password with the given length
        /// </summary>
        /// <param name="length">The length of the password</param>
        /// <returns>The generated password</returns>
        public static string GenerateRandomDeviceUserPassword(int length)
        {
            // A length of zero or less yields an empty string.
            int randomNumberIndex;
            string result = "";
            // Uses the cryptographic generator, taking four fresh bytes for every draw.
            using (RandomNumberGenerator randomNumber = RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[4];
                for (int i = 0; i < length; i++)
                {
                    uint value;
                    do
                    {
                        randomNumber.GetBytes(buffer);
                        value = BitConverter.ToUInt32(buffer, 0);
                    } while (value >= uint.MaxValue - uint.MaxValue % (uint)_validRandomCharacters.Length);
                    randomNumberIndex = (int)(value % (uint)_validRandomCharacters.Length);
                    result += _validRandomCharacters[randomNumberIndex];
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the Ui device credential
        /// </summary>
        /// <returns></returns>
        public NetworkCredential GetDeviceCredentials()
        {
            // Requires a device from Login or RestoreDevice. With Device null this throws
            // NullReferenceException.
            return new NetworkCredential(Device.DeviceLoginName, Device.Password);
        }

        /// <summary>
        /// Gets the central user credential
        /// </summary>
        /// <returns></returns>
        public NetworkCredential GetCentralCredentials()
        {
            return new NetworkCredential(CentralUserName, CentralUserPassword);
        }

        /// <summary>
        /// Creates a remote central user network credential
        /// </summary>
        /// <param name="serialNumber">The serialnumber of the central unit</param>
        /// <returns>A NetworkCredential item</returns>
        public NetworkCredential GetRemoteCentalCredentials(string serialNumber)
        {
            // For example, serial "12345" gives user "cu_12345". The password is the same
            // configured value for every serial.
            return new NetworkCredential($"cu_{serialNumber}", RemoteCentralUserPassword);
        }

        /// <summary>
        /// Gets the ssh relay server credentials 
        /// </summary>
        /// <returns></returns>
        public NetworkCredential GetSshRelayServerCredentials()
        {
            return new NetworkCredential(SshRelayServerUserName, SshRelayServerPassword);
        }

        /// <summary>
        /// Sends a logon request to TTCloud
        /// </summary>
        /// <param name="credential">The credential used for authentication</param>
        /// <returns>The task to be awaited</returns>
        public async Task Login(NetworkCredential credential)
        {
            // The user is fetched first so the new device carries it. The password is generated
            // locally, sent with the registration, and then kept on the returned device.
            UserInfo userInfo = await UserDataSource.GetUserAsync(credential).ConfigureAwait(false);
            string password = GenerateRandomDeviceUserPassword(_randomDevicePasswordLength);
            DeviceInfo newDevice = new DeviceInfo
                {
                   Name = Environment.MachineName + " (PROSOFT 5)",
                   TdsNumber = _tdsNumber,
                   User = userInfo,
                   Password = password,
                   MachineIdentifier = GetMachineUUID()
                };

            DeviceInfo connectionDevice = await CloudDeviceDataSourceClient.AddDeviceAsync(newDevice, credential).ConfigureAwait(false);
            // The login name is built from the TDS number and the server-assigned id. TDS 7 and
            // device id 42 give "ui_7_42".
            connectionDevice.DeviceLoginName = $"ui_{_tdsNumber}_{connectionDevice.DeviceId}";
            connectionDevice.Password = password;
            // Replacing Device first deletes any device this manager registered earlier, so each
            // manager keeps at most one.
            Device = connectionDevice;
        }

        /// <summary>
        /// Gets the UUID of the currect pc instance
        /// </summary>
        /// <returns>the pc uuid if not found the mac address of the pc</returns>
        private string GetMachineUUID()
        {
            try
            {
                using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography"))
                {
                    if (key != null)
                    {
                        return key.GetValue("MachineGuid")?.ToString();
                    }
                }
            }
            catch (Exception) { }

            // Reached when the key is missing or reading it threw. Returns the MAC of the first
            // up, non-loopback interface, or null if there is none.
            return NetworkInterface.GetAllNetworkInterfaces().
                Where(nic => nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback).
                Select(nic => nic.GetPhysicalAddress().ToString()).FirstOrDefault();
        }

        /// <summary>
        /// What must hapen before the device changes is that we don't forget to remove that old device info,
        /// so it is not conflicting with other device infos in the future.
        /// </summary>
        private void BeforeDeviceChanged()
        {
            // Nothing to delete on the cloud when no device is held.
            if (Device == null)
                return;

            try
            {
                // A failed delete is only logged, not rethrown, so the new device is still
                // assigned.
                CloudDeviceDataSourceClient.DeleteDevice(Device.DeviceId, GetDeviceCredentials());
            }
            catch (Exception ex)
            {
                _relayLogStream.OnNext(new LogEntry(Origin.System, "Credentials", this.GetType().Name, $"Failed to delete the device for user {Device.User.FirstName}. {ex.Message}", LogLevel.Error, DateTime.Now));
            }
        }
        #endregion

        #region Private methods
        // Create the OnPropertyChanged method to raise the event
        private void OnPropertyChanged(string property)
        {
            // With no subscribers there is nothing to raise.
            if (PropertyChanged == null)
                return;

            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(property));
        }
        #endregion
    }
}
