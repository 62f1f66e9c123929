/*
 * Grants the Everyone group full control of a file by adding an allow rule to its access list. The
 * group is found from the world SID, translated to its account name.
 */
using System;
using System.Security.AccessControl;
using System.Security.Principal;

namespace be.cyladex.nbtbase.classes
{
	public class SystemFunctions
	{

		public static void SetFilePermission(string filename)
		{
			// Any exception, such as a missing file or missing rights, is swallowed, so the caller
			// gets no sign of failure.
			try
			{
				var sid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
				var account = sid.Translate(typeof(NTAccount)) as NTAccount;
				string aName = account.ToString();

				FileSecurity fSecurity = System.IO.File.GetAccessControl(filename);
				fSecurity.AddAccessRule(new FileSystemAccessRule(aName, FileSystemRights.FullControl, AccessControlType.Allow));
				System.IO.File.SetAccessControl(filename, fSecurity);
			}
			catch (Exception)
			{

			}
		}
	}

}
