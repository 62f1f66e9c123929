using System;
using System.IO;

namespace be.cyladex.prosoft.Interfaces
{
	/// <summary>
	/// Supplies the version and file of the firmware bundle packed with the program.
	/// </summary>
	public interface IPackedFirmwareVersionSupplier
	{
		Version GetPackedFirmwareVersion();

		FileInfo GetPackedFirmware();
	}
}
