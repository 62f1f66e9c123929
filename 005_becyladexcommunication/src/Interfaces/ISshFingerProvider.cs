/*
 * Supplies SSH fingerprints per ServerType for a server, a host key name and a Category.
 */
namespace be.cyladex.communication.Interfaces
{
    using System;
    using System.Collections.Generic;

    public interface ISshFingerProvider
    {
        IList<Tuple<ServerType, String>> GetSshFinger(string serverName, string hostKeyName, Category category);
    }
}
