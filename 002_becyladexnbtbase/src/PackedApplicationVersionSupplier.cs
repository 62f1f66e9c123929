/*
 * Finds the packaged application files under the root's bin folder and reads their versions from
 * the file names. The tds10012 folder holds the G2 package, and doip-bundle holds the G3 package.
 * Only one version is read: the G2 one if the tds10012 folder exists, otherwise the G3 one.
 * Callers pick a package or version by TDS number, and a number that is neither G2 nor G3 always
 * throws.
 */
using System;
using System.IO;
using System.Linq;
using be.cyladex.prosoft.Interfaces;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtbase;

public class PackedApplicationVersionSupplier : IPackedApplicationVersionSupplier
{
    private Version G2Version;

    private Version G3Version;

    private DirectoryInfo g2Dir;

    private DirectoryInfo g3Dir;

    public PackedApplicationVersionSupplier(string rootDirectory)
    {
        g2Dir = new DirectoryInfo(rootDirectory + "\\bin\\tds10012");
        g3Dir = new DirectoryInfo(rootDirectory + "\\bin\\doip-bundle");

        if (g2Dir.Exists)
            try
            {
                // Strips the prefix and suffix to get the version text. For example,
                // "jprosoft-2.4.1.bin" becomes "2.4.1". A name that fails to parse is swallowed
                // here, which leaves G2Version null.
                G2Version = g2Dir.GetFiles().Where(x => x.Name.Contains("jprosoft")).Select(x => x.Name)
                    .Select(x => x.Replace("jprosoft-", "")).Select(x => x.Replace(".bin", ""))
                    .Select(x => new Version(x)).FirstOrDefault();
            }
            catch (Exception)
            {
            }
        else
            G3Version = g3Dir.GetFiles().Where(x => x.Name.Contains("doip-bundle")).Select(x => x.Name)
                .Select(x => x.Replace("doip-bundle-", "")).Select(x => x.Replace(".noarch", ""))
                .Select(x => x.Replace(".rpm", "")).Select(x => x.Replace("-1", ""))
                .Select(x => new Version(x)).FirstOrDefault();
    }

    /// <summary>
    /// G3 returns the first .rpm file. G2 returns the first file whose name contains "jprosoft", or
    /// contains type when type is given.
    /// </summary>
    public FileInfo GetPackedApplication(int tdsNumber, string type = null)
    {
        if (tdsNumber.IsG3TdsNmber())
            return g3Dir.GetFiles().FirstOrDefault(x => x.Name.Contains(".rpm"));
        if (tdsNumber.IsG2TdsNmber())
        {
            if (type == null)
                return g2Dir.GetFiles().FirstOrDefault(x => x.Name.Contains("jprosoft"));
            return g2Dir.GetFiles().FirstOrDefault(x => x.Name.Contains(type));
        }

        throw new Exception("No packaged application present for tds" + tdsNumber);
    }

    /// <summary>
    /// Throws when the matching version was never read. This happens when no package was found, or
    /// when the other generation's folder was the one inspected.
    /// </summary>
    public Version GetPackedApplicationVersion(int tdsNumber)
    {
        if (tdsNumber.IsG2TdsNmber())
        {
            if (G2Version == null)
                throw new Exception("No packaged application present for tds" + tdsNumber);
            return G2Version;
        }

        if (tdsNumber.IsG3TdsNmber())
        {
            if (G3Version == null)
                throw new Exception("No packaged application present for tds" + tdsNumber);
            return G3Version;
        }

        throw new Exception("No packaged application present for tds" + tdsNumber);
    }
}
