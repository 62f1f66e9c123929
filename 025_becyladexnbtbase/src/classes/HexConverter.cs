using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace be.cyladex.nbtbase.classes
{
	/// <summary>
	/// Turns bytes sent to or received from a device into console text.
	/// </summary>
	public static class HexConverter
	{
		/// <summary>
		/// ASCII devices get the bytes as ASCII text; other devices get two hex digits a byte,
		/// separated by spaces, e.g. "0D 0A".
		/// </summary>
		public static string ConvertBytesToText(IEnumerable<byte> bytes, bool isAscii)
		{
			byte[] data = bytes.ToArray();
			if (isAscii)
			{
				return Encoding.ASCII.GetString(data);
			}
			return string.Join(" ", data.Select(b => b.ToString("X2")));
		}
	}
}
