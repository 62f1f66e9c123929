/*
 * Combines several SSH fingerprint providers into one: each provider is queried in list order with
 * the same arguments, their results are concatenated, and null entries are dropped. An empty
 * provider list yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.communication.Interfaces;

namespace be.cyladex.nbtbase.FingerProviders
{
    public class CombinedSshFingerProvider : ISshFingerProvider
    {
        private readonly IList<ISshFingerProvider> _sshFingerProviders;

        public CombinedSshFingerProvider(IList<ISshFingerProvider> sshFingerProviders)
        {
            this._sshFingerProviders = sshFingerProviders;
        }

        public IList<Tuple<ServerType, string>> GetSshFinger(string serverName, string hostKeyName, Category category)
        {
            return _sshFingerProviders
                .SelectMany(x => x.GetSshFinger(serverName, hostKeyName, category))
                .Where(x => x != null).ToList();
        }
    }
}
