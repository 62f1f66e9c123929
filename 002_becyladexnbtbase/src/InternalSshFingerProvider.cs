/*
 * Answers host key fingerprint queries from a fixed in-memory set. Relay server and server name
 * lookups get an empty list. RSA host keys get every stored fingerprint tagged with its server
 * type, and any other key type raises FingerPrintForKeySignatureNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.communication.Interfaces;
using be.cyladex.nbtbase.Classes.Exceptions;

namespace be.cyladex.nbtbase
{
    public class InternalSshFingerProvider : ISshFingerProvider
    {
        private List<string> _g2RsaFingerPrints = new List<string>();
        private List<string> _g3RasFingerPrints = new List<string>();

        public InternalSshFingerProvider()
        {
            // g2
            _g2RsaFingerPrints.Add("04:b8:9e:0d:c1:f4:50:bf:3f:2a:e9:da:d7:58:aa:1f");

            // g3
            _g3RasFingerPrints.Add("5d:95:e0:77:16:09:e1:1a:53:be:79:ea:f9:a7:e0:7d");
            _g3RasFingerPrints.Add("e5:1a:48:54:0c:94:35:91:d9:44:7d:6b:f9:d8:91:5c");
        }

        public IList<Tuple<ServerType, string>> GetSshFinger(string serverName, string hostKeyName, Category category)
        {
            if (category == Category.RelayServers || category == Category.ServerName)
            {
                return new List<Tuple<ServerType, string>>();
            }

            // This is a case-sensitive substring test on the key name, so a name such as "ssh-rsa"
            // passes while "RSA" alone does not.
            if (!hostKeyName.Contains("rsa"))
            {
                throw new FingerPrintForKeySignatureNotFoundException($"Could not find the correct finger print for {hostKeyName} key signature type for server {serverName}", hostKeyName, serverName);
            }

            // Produces three pairs, one tagged G2 and two tagged G3. Union would drop a repeated
            // pair, but the tags keep the two lists' entries distinct.
            return _g2RsaFingerPrints.Select(x => new Tuple<ServerType, string>(ServerType.G2, x)).Union(_g3RasFingerPrints.Select(x => new Tuple<ServerType, string>(ServerType.G3, x))).ToList();
        }
    }
}
