/*
 * Finds the firmware package in the bin\firmware-bundle folder under the given root and reads its
 * version from the file name once, at construction.
 */
using be.cyladex.prosoft.Interfaces;
using System;
using System.IO;
using System.Linq;

namespace be.cyladex.nbtbase
{
    public class PackedFirmwareVersionSupplier : IPackedFirmwareVersionSupplier
    {
        private Version G3Version;
        private DirectoryInfo g3Dir;

        public PackedFirmwareVersionSupplier(string rootDirectory)
        {
            g3Dir = new DirectoryInfo(rootDirectory + "\\bin\\firmware-bundle");
            // For firmware-bundle-3.2.0-1.noarch.rpm the replacements leave "3.2.0", which parses
            // as Version 3.2.0. With no matching file the version stays null. A name that does not
            // reduce to a version string makes new Version throw here, and so does a missing
            // folder.
            G3Version = g3Dir.GetFiles().Where(x=>x.Name.Contains("firmware-bundle")).Select(x=>x.Name).Select(x=>x.Replace("firmware-bundle-","")).Select(x=>x.Replace(".noarch","")).Select(x=>x.Replace(".rpm","")).Select(x=>x.Replace("-1","")).Select(x=> new Version(x)).FirstOrDefault();
        }
        public FileInfo GetPackedFirmware()
        {
            // Lists the folder again on each call and returns null when no file name contains
            // ".rpm".
            return g3Dir.GetFiles().FirstOrDefault(x => x.Name.Contains(".rpm"));
        }
        public Version GetPackedFirmwareVersion()
        {
            if(G3Version == null)
            {
                throw new Exception("No firmware software present");
            }
            return G3Version;
        }
    }
}
