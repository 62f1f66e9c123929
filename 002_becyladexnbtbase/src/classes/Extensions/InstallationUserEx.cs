/*
 * Converts an InstallationUser into a CloudUserInfo. It parses the tag and card numbers, requires
 * a Prosoft id, and falls back to defaults when the linked user or group is absent.
 */
using System;

using be.cyladex.cloud.Models;

namespace be.cyladex.nbtbase.Classes.Extensions
{
	public static class InstallationUserEx
	{
		public static CloudUserInfo ToCloudUserInfo(this InstallationUser installationUser)
		{
			// Null or empty tag text leaves the number null; any other text must parse as an
			// unsigned 32-bit integer or UInt32.Parse throws.
			uint? tagNumber = null;
			if (!string.IsNullOrEmpty(installationUser.TagNumber))
				tagNumber = UInt32.Parse(installationUser.TagNumber);

			uint? cardNumber = null;
			if (!string.IsNullOrEmpty(installationUser.CardNumber))
				cardNumber = UInt32.Parse(installationUser.CardNumber);

			// This check runs after the parsing, so a bad tag or card number throws before a
			// missing id does.
			if (!installationUser.IdInProsoft.HasValue)
				throw new Exception("Incomplete installation user");

			return new CloudUserInfo
			{
				IdInProsoft = installationUser.IdInProsoft.Value,
				Name = installationUser.User == null ?
					installationUser.Name :
					$"{installationUser.User.FirstName} {installationUser.User.SurName}",
				Email = installationUser.User != null ? installationUser.User.Email : string.Empty,
				Language = installationUser.User != null ? installationUser.User.Language : string.Empty,
				Roles = installationUser.Roles,
				TagNumber = tagNumber,
				CardNumber = cardNumber,
				PortaEnabled = installationUser.PortaEnabled,
				GroupName = installationUser.InstallationGroup != null ? installationUser.InstallationGroup.Name : string.Empty,
				GroupId = installationUser.InstallationGroup != null ? installationUser.InstallationGroup.IdInProsoft : 1,
			};
		}
	}
}
