/*
 * Checks that each central unit of an installation has a matching serial number among the
 * project's central units.
 */
using be.cyladex.cloud.Models;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using System;
using System.Linq;

namespace be.cyladex.nbtbase.Classes.Extensions
{
    public static class InstallationInfoEx
    {
        public static bool isInstallationValid(this InstallationInfo installation, TTSortedList<int, CentralUnit> centralUnitsInProject)
        {
            // An empty CentralUnits list gives true, and Int32.Parse throws if a project serial
            // number is not a plain integer.
            return installation.CentralUnits.All(x => centralUnitsInProject.Select(y => y.Value).Any(y => Int32.Parse(y.SerialNumber) == x.SerialNumber));
        }
    }
}
