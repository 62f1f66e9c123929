/*
 * Parses the text typed into an address field, trimming spaces and treating null as empty, and
 * throws a FormatException naming the field and the allowed range when the text does not fit.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace be.cyladex.nbtbase.classes
{
	/// <summary>
	/// Checks text typed for a bus address; each check returns the parsed value or throws a
	/// FormatException.
	/// </summary>
	public static class ValidateInput
	{
		public static string CheckIpAddress(string ipAddr)
		{
			IPAddress address;
			string text = (ipAddr ?? "").Trim();
			// IPAddress.TryParse also accepts short forms such as "10.1", so exactly four dotted
			// parts are required; the family test turns away IPv6.
			if (text.Split('.').Length != 4 || !IPAddress.TryParse(text, out address) || address.AddressFamily != AddressFamily.InterNetwork)
			{
				throw new FormatException("Invalid IP address: " + ipAddr);
			}
			return text;
		}

		public static int CheckIpPort(string ipPort)
		{
			return CheckRange(ipPort, 0, 65535, "IP port");
		}

		public static int CheckAutobusNr(string autobusNr)
		{
			return CheckRange(autobusNr, 0, 255, "autobus number");
		}

		public static int CheckAutobusAddress(string autobusAddr)
		{
			return CheckRange(autobusAddr, 0, 255, "autobus address");
		}

		public static byte CheckCentralUnit(string centraleNr)
		{
			return (byte)CheckRange(centraleNr, 0, 255, "central unit");
		}

		private static int CheckRange(string text, int min, int max, string what)
		{
			int value;
			// Both bounds are inclusive: "255" passes and "256" throws, which keeps the byte cast
			// in CheckCentralUnit lossless.
			if (!Int32.TryParse((text ?? "").Trim(), out value) || value < min || value > max)
			{
				throw new FormatException(String.Format("Invalid {0}: {1} (expected {2} to {3})", what, text, min, max));
			}
			return value;
		}
	}
}
