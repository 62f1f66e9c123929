/*
 * Exception holding two saved user strings and, optionally, a device id. All of them can be set
 * only inside the class and are fixed by whichever constructor is used.
 */
using System;

namespace be.cyladex.nbtbase.Classes.Exceptions
{
    public class StoredDeviceCredentialsMissMatchException : Exception
    {
        public string SavedCloudUser { get; private set; }
        public string SavedCloudUserAttachedToDevice { get; private set; }
        /// <summary>
        /// Stays 0 when the three-argument constructor is used, because only the four-argument
        /// constructor assigns it.
        /// </summary>
        public long SavedDeviceId { get; private set; }
        public StoredDeviceCredentialsMissMatchException(string message, string savedCloudUser, string savedCloudUserAttachedToDevice) : base(message)
        {
            SavedCloudUser = savedCloudUser;
            SavedCloudUserAttachedToDevice = savedCloudUserAttachedToDevice;
        }

        public StoredDeviceCredentialsMissMatchException(string message, string savedCloudUser, string savedCloudUserAttachedToDevice, long deviceId) : base(message)
        {
            SavedCloudUser = savedCloudUser;
            SavedCloudUserAttachedToDevice = savedCloudUserAttachedToDevice;
            SavedDeviceId = deviceId;
        }
    }
}
