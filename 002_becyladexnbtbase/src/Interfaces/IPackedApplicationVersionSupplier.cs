/*
 * Contract for getting a packed application's version, and its file, by TDS number, with an
 * optional type.
 */
using System;
using System.IO;

namespace be.cyladex.prosoft.Interfaces
{
	public interface IPackedApplicationVersionSupplier
	{
		Version GetPackedApplicationVersion(int tdsNubmer);

		FileInfo GetPackedApplication(int tdsNumber, string type = null);
	}
}
