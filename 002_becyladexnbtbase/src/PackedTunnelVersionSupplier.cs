/*
 * Finds the tunnel package in the bin\tunnel-bundle folder under the given root. It parses the
 * package version from the file name at construction and looks the file itself up again on
 * request.
 */
using be.cyladex.prosoft.Interfaces;
using System;
using System.IO;
using System.Linq;

namespace be.cyladex.nbtbase
{
    public class PackedTunnelVersionSupplier : IPackedTunnelVersionSupplier
    {
        private Version G3Version;
        private DirectoryInfo g3Dir;

        public PackedTunnelVersionSupplier(string rootDirectory)
        {
            g3Dir = new DirectoryInfo(rootDirectory + "\\bin\\tunnel-bundle");
            // Example: tunnel-bundle-1.4.2-1.noarch.rpm reduces to "1.4.2". When no file matches,
            // G3Version stays null and GetPackedTunnelVersion throws.
            G3Version = g3Dir.GetFiles().Where(x=>x.Name.Contains("tunnel-bundle")).Select(x=>x.Name).Select(x=>x.Replace("tunnel-bundle-","")).Select(x=>x.Replace(".noarch","")).Select(x=>x.Replace(".rpm","")).Select(x=>x.Replace("-1","")).Select(x=> new Version(x)).FirstOrDefault();
        }

        public FileInfo GetPackedTunnel()
        {
            // Returns null when the folder holds no .rpm file.
            var result = g3Dir.GetFiles().FirstOrDefault(x=>x.Name.Contains(".rpm"));

            return result;
        }

        public Version GetPackedTunnelVersion()
        {
            if(G3Version == null)
            {
                throw new Exception("No tunnel application present");
            }
            return G3Version;
        }
    }
}
