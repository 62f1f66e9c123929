using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using be.cyladex.prosoft.Interfaces;

namespace be.cyladex.prosoft.Classes
{
    /// <summary>
    /// Keeps the cloud device id and its credentials in a file of the user's own application data
    /// folder. The password is encrypted for the current user (DPAPI), so the file is of no use
    /// to another account.
    /// </summary>
    public class CredentialStore : ICredentialStore
    {
        private readonly FileInfo _storeFile;

        public CredentialStore(string applicationName)
        {
            _storeFile = new FileInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "CYLADEX", applicationName, "DeviceCredentials.xml"));
        }

        /// <summary>
        /// Null when nothing is stored or the stored file cannot be read back.
        /// </summary>
        public Tuple<long, NetworkCredential> GetSavedDeviceCredentials()
        {
            if (!HasDeviceCredentialsStored())
                return null;
            try
            {
                var root = XDocument.Load(_storeFile.FullName).Root;
                var password = ProtectedData.Unprotect(Convert.FromBase64String(root.Element("Password").Value), null, DataProtectionScope.CurrentUser);
                return Tuple.Create(long.Parse(root.Element("DeviceId").Value),
                    new NetworkCredential(root.Element("UserName").Value, Encoding.UTF8.GetString(password)));
            }
            catch (Exception)
            {
                return null;
            }
        }

        public void SaveDeviceCredentials(long deviceId, NetworkCredential credentials)
        {
            var password = ProtectedData.Protect(Encoding.UTF8.GetBytes(credentials.Password ?? ""), null, DataProtectionScope.CurrentUser);
            Directory.CreateDirectory(_storeFile.DirectoryName);
            new XDocument(new XElement("DeviceCredentials",
                new XElement("DeviceId", deviceId),
                new XElement("UserName", credentials.UserName),
                new XElement("Password", Convert.ToBase64String(password)))).Save(_storeFile.FullName);
        }

        public void ClearPersistancyDeviceCredentials()
        {
            if (File.Exists(_storeFile.FullName))
                File.Delete(_storeFile.FullName);
        }

        public bool HasDeviceCredentialsStored()
        {
            return File.Exists(_storeFile.FullName);
        }
    }
}
