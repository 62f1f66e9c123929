using System;
using System.IO;

namespace be.cyladex.prosoft.Interfaces
{
	/// <summary>
	/// Supplies the version and file of the tunnel bundle packed with the program.
	/// </summary>
	public interface IPackedTunnelVersionSupplier
	{
		Version GetPackedTunnelVersion();

		FileInfo GetPackedTunnel();
	}
}
