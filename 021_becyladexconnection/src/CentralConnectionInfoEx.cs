using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.communication.connection;
using be.cyladex.nbtbase.albenor.albenor.classes;
using Renci.SshNet;

namespace be.cyladex.connection
{
    public static class CentralConnectionInfoEx
    {
        /// <summary>
        /// SSH login details for the central unit: the prosoft private key and, when known, the
        /// password. Without stored credentials the unit's own SSDP announcement
        /// (X-PROSOFTUSER / X-PROSOFTPW) for this address supplies them, and they are handed to
        /// credentialsFound so the caller keeps them.
        /// </summary>
        public static async Task<ConnectionInfo> ToConnectionInfo(this CentralConnectionInfo info,
            Action<string, string> credentialsFound, string privateKey, CancellationToken cancel)
        {
            var user = info.User;
            var password = info.Password;

            if (string.IsNullOrEmpty(user))
            {
                var announced = await Task.Run(() => UPnPDiscovery.Discover(cancel, "urn:cyladex-be:device:doip:3", "239.255.255.250", 1900, 3)
                    .Select(x => x.Item2)
                    .FirstOrDefault(x => x.IpAddress == info.ConnectionIp && !string.IsNullOrEmpty(x.ProsoftUser)), cancel).ConfigureAwait(false);
                if (announced != null)
                {
                    user = announced.ProsoftUser;
                    password = announced.ProsoftPW;
                    credentialsFound(user, password);
                }
            }

            var methods = new List<AuthenticationMethod>();
            if (!string.IsNullOrEmpty(privateKey))
            {
                methods.Add(new PrivateKeyAuthenticationMethod(user, new PrivateKeyFile(new MemoryStream(Encoding.ASCII.GetBytes(privateKey)))));
            }
            if (!string.IsNullOrEmpty(password))
            {
                methods.Add(new PasswordAuthenticationMethod(user, password));
            }

            return new ConnectionInfo(info.ConnectionIp, info.PortNumber, user, methods.ToArray());
        }
    }
}
