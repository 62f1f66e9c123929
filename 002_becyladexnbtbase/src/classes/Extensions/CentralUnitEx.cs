/*
 * Maps a CentralUnit onto a CentralUnitInfo, taking its TDS type, its serial number as an integer,
 * its Nr as the Prosoft id, and its password.
 */
using be.cyladex.cloud.Models;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.Classes.Extensions
{
    public static class CentralUnitEx
    {
		public static CentralUnitInfo ToCentralUnitInfo(this CentralUnit centralUnit)
		{
			return new CentralUnitInfo() { TdsNumber = centralUnit.TdsType, SerialNumber = centralUnit.GetSerialNumberAsInt(), IdInProsoft = centralUnit.Nr, Password = centralUnit.GetPassword() };
		}
	}
}
