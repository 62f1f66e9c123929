/*
 * Holds the SSH relay servers' fingerprint records fetched from the cloud service, keyed by server
 * name, and answers fingerprint queries from that cache. Load fills the cache and raises
 * PropertyChanged, and GetSshFinger and the indexer read it, so before Load they find no servers.
 * Fingerprints are picked by reflection: a SshServerInfo property marked with
 * KeySignatureAttribute is chosen when its signature type text occurs in the lowercased host key
 * name.
 */
using be.cyladex.cloud;
using be.cyladex.cloud.Attribute;
using be.cyladex.cloud.Interfaces;
using be.cyladex.cloud.Models;
using be.cyladex.communication.Interfaces;
using be.cyladex.nbtbase.Classes.Exceptions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace be.cyladex.nbtbase
{
    public class SshRelayServerRepository : ISshRelayServerRepository, INotifyPropertyChanged, ISshFingerProvider
    {
        public SshRelayServerRepository(ICloudServices cloudService)
        {
            
            CloudService = cloudService;
        }

        /// <summary>
        /// Clears first, so a failed fetch leaves the cache empty; if a server name repeats, the
        /// last record returned is kept.
        /// </summary>
        public async Task Load()
        {
            _sshRelayServerDictionary.Clear();

            foreach (var sub in await CloudService.GetSshRelayServerFingerPrintsAsync().ConfigureAwait(false))
            {
                _sshRelayServerDictionary[sub.ServerName] = sub;
            }

            OnPropertyChanged("SshRelayServerDictionary");
        }

        /// <summary>
        /// Doip gives an empty list. ServerName gives the named server's single fingerprint, or null if
        /// that server is unknown. Every other category gives the distinct fingerprints of all
        /// cached servers.
        /// </summary>
        public IList<Tuple<ServerType, string>> GetSshFinger(string serverName, string hostKeyName, Category category)
        {
            if (category == Category.Doip)
            {
                return new List<Tuple<ServerType, string>>();
            }
            if (category == Category.ServerName)
            {
                var sshRelayServer = this[serverName];
                if(sshRelayServer is null)
                {
                    return null;
                }
                // Walks every attribute on every SshServerInfo property and keeps the
                // KeySignatureAttribute ones. It returns, as a string, the first such property
                // whose KeySignatureType text is contained in the lowercased hostKeyName. For
                // example, a hostKeyName of "ssh-RSA" becomes "ssh-rsa" and matches a property
                // whose type text is "rsa". Only the host key name is lowercased, so a type text
                // containing capitals never matches.
                var foundProp = typeof(SshServerInfo).GetProperties()
                    .SelectMany(prop => prop.GetCustomAttributes(true), (prop, att) => new { prop, att })
                    .Select(a => new { a, keySignAtt = a.att as KeySignatureAttribute })
                    .Where(a => a.keySignAtt != null)
                    .Where(a => hostKeyName.ToLower().Contains(a.keySignAtt.KeySignatureType.ToString()))
                    .Select(a => a.a.prop.GetValue(sshRelayServer, null).ToString())
                    .FirstOrDefault();
                // A known server with no matching property raises an error here, unlike an unknown
                // server, which gives null.
                if(foundProp is null)
                {
                    throw new FingerPrintForKeySignatureNotFoundException($"Could not find the correct finger print for {hostKeyName} key signature type for server {serverName}", hostKeyName, serverName);
                }
                else
                {
                    return new List<Tuple<ServerType, string>>
                    {
                        new Tuple<ServerType, string>(ServerType.Relay, foundProp)
                    };
                }

            }
            // Each cached server contributes one fingerprint, Distinct collapses servers that
            // share the same value, and every entry is tagged as Relay.
            return _sshRelayServerDictionary.Values.Select(x => getFingerPrint(x, hostKeyName)).Distinct().Select(x => new Tuple<ServerType, string>(ServerType.Relay, x)).ToList();
        }

        /// <summary>
        /// Same matching as the ServerName branch, except it returns null instead of throwing.
        /// </summary>
        private string getFingerPrint(SshServerInfo info, string hostKeyName)
        {
            return typeof(SshServerInfo).GetProperties()
                    .SelectMany(prop => prop.GetCustomAttributes(true), (prop, att) => new { prop, att })
                    .Select(a => new { a, keySignAtt = a.att as KeySignatureAttribute })
                    .Where(a => a.keySignAtt != null)
                    .Where(a => hostKeyName.ToLower().Contains(a.keySignAtt.KeySignatureType.ToString()))
                    .Select(a => a.a.prop.GetValue(info, null).ToString())
                    .FirstOrDefault();
        }

        private readonly IDictionary<string, SshServerInfo> _sshRelayServerDictionary = new Dictionary<string, SshServerInfo>();
        /// <summary>
        /// Gives null for an unknown server name; the ServerName branch of GetSshFinger relies on
        /// this to return null.
        /// </summary>
        public SshServerInfo this[string serverName]
        {
            get
            {
                if (_sshRelayServerDictionary.ContainsKey(serverName))
                {
                    return _sshRelayServerDictionary[serverName];
                }
                return null;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;

            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private ICloudServices CloudService { get; set; }
    }
}
