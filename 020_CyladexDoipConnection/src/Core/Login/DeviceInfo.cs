namespace Cyladex.Doip.Connection.Core.Login
{
    /// <summary>
    /// Login data for a cloud device. Type is always CloudDevice.
    /// </summary>
    public class DeviceInfo : ILoginInfo
    {
        /// <summary>Gets or sets the DeviceId (serial number format) of the device.</summary>
        /// <value>The device ID of the device.</value>
        public long DeviceId { get; set; }
        /// <summary>Gets or sets the name of the device.</summary>
        /// <value>The name of the device.</value>
        public string Name { get; set; }
        /// <summary>Gets or sets the user information. The user information is the same as the user information
        /// in the <seealso cref="UserLogin"/> class.</summary>
        /// <value>The user information of the device.</value>
        public UserInfo User { get; set; }

        /// <summary>Gets or sets the TDS number or TDS device number.</summary>
        /// <value>The TDS number of device.</value>
        public int TdsNumber { get; set; }

        /// <summary>Gets or sets the password of the device.</summary>
        /// <value>The password of the device.</value>
        public string Password { get; set; }
        /// <summary>Gets or sets the machine identifier.</summary>
        /// <value>The identifier of the machine.</value>
        public string MachineIdentifier { get; set; }



        public LoginType Type => LoginType.CloudDevice;

        /// <summary>The user info of a device</summary>
        public class UserInfo
        {
            /// <summary>Gets or sets the first name of the user.</summary>
            /// <value>The first name of the user.</value>
            public string FirstName { get; set; }
            /// <summary>Gets or sets the sur name of the user.</summary>
            /// <value>The sur name of the user.</value>
            public string SurName { get; set; }
            /// <summary>Gets or sets the email of the user.</summary>
            /// <value>The email of the user.</value>
            public string Email { get; set; }
            /// <summary>Gets or sets the user ID of the user.</summary>
            /// <value>The user id of the user.</value>
            public int UserId { get; set; }
        }
    }
}
