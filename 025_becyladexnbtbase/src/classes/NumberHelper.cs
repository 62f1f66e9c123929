/*
 * Turns user-typed numeric text into a double, accepting either '.' or ',' as the decimal mark,
 * and converts between big-endian byte sequences and short, int and long values. GetDoubleFromText
 * keeps only the leading run of digits, spaces and the current thread culture's separators. It
 * then decides which separator is the decimal one and parses with that same culture. The TryGet
 * overloads wrap it and turn any exception into a default value. Every byte helper puts the most
 * significant byte first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

/*
		DESCRIPTION:
			Helper class that helps interpreting numerical string input
*/

namespace be.cyladex.nbtbase.classes
{
	public class NumberHelper
	{
		/// <summary>
		/// Any exception from the parse, not only FormatException, yields defaultValue; null and
		/// "abc" both return it.
		/// </summary>
		public static double TryGetDoubleFromText(string text, double defaultValue)
		{
			try
			{
				return GetDoubleFromText(text);
			}
			catch (Exception)
			{
				return defaultValue;
			}
		}

		/// <summary>
		/// Falls back to 0, so a failed parse and a real zero look the same to the caller.
		/// </summary>
		public static double TryGetDoubleFromText(string text)
		{
			return TryGetDoubleFromText(text, 0);
		}

		/// <summary>
		/// Throws FormatException for null, for text with no leading number, or when the normalised
		/// number still does not parse under the current culture.
		/// </summary>
		public static double GetDoubleFromText(string text)
		{
			if (text == null)
			{
				throw new FormatException();
			}

			text = text.Trim(); //trim whitespace

			// Only the first character of each culture separator is used; the traces below assume
			// '.' as decimal mark and ',' as group mark.
			char decimalSeperator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
			char groupseperator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator[0];

			int startindex = 0;

			if (text.Length > 0)
			{
				// A minus counts only as the very first character after trimming; the scan starts
				// past it so the sign stays in the kept prefix.
				if (text[0] == '-') //allow minus
				{
					startindex++;
				}
			}

			//keep only the leading number, drop what follows it
			while (startindex < text.Length && IsValidNumberChar(text[startindex]))
			{
				startindex++;
			}

			string number = "";

			if (text.Length > 0)
			{
				// Inner spaces are removed, so "1 000,5 kg" is kept as "1000,5" and, having one
				// separator, ends as 1000.5.
				number = text.Substring(0, startindex).Trim().Replace(" ", "");
			}

			// Reached for empty input or text such as "kg 5"; a lone "-" passes here and fails in
			// double.Parse instead.
			if (number.Length == 0)
			{
				throw new FormatException();
			}


			//------------------------------

			if (groupseperator.Equals(""))
			{
				number = number.Replace('.', decimalSeperator);
				number = number.Replace(',', decimalSeperator);
			}
			else
			{
				// With both marks present and the group mark last, e.g. "1.234,5", '@' holds the
				// decimal marks during a three-way swap, giving "1,234.5" = 1234.5; "1,234.5" is
				// kept as is.
				if (number.Contains(decimalSeperator.ToString()) && number.Contains(groupseperator.ToString()))
				{
					//separators are swapped
					if (number.LastIndexOf(groupseperator) > number.LastIndexOf(decimalSeperator))
					{
						number = number.Replace(decimalSeperator, '@');
						number = number.Replace(groupseperator, decimalSeperator);
						number = number.Replace('@', groupseperator);
					}
				}
				else
				{
					if (number.Contains(decimalSeperator.ToString()) || number.Contains(groupseperator.ToString()))
					{
						// This counts separators over the kept number only, not the whole
						// trimmed text.
						int counter = 0;
						for (int i = 0; i < number.Length; i++)
						{
							if (number[i].Equals(groupseperator) || number[i].Equals(decimalSeperator))
							{
								counter++;
							}
						}

						// Several separators are read as grouping, so "1.234.567" becomes
						// "1,234,567" = 1234567; a single one is read as decimal, so "3,5" gives
						// 3.5 and "1,234" gives 1.234.
						if (counter > 1)
						{
							number = number.Replace(decimalSeperator, groupseperator);
						}
						else
						{
							number = number.Replace(groupseperator, decimalSeperator);
						}
					}
				}
			}

			return double.Parse(number);
		}

		/// <summary>
		/// Anything other than a digit, a space or the first character of a culture separator ends
		/// the scan, including a minus after the start.
		/// </summary>
		private static bool IsValidNumberChar(char c)
		{
			if (Char.IsDigit(c)) return true;
			if (c.Equals(' ')) return true;
			if (c.Equals(System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0])) return true;
			if (c.Equals(System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator[0])) return true;
			return false;
		}
		#region bytes functions

		public static short BytesToShort(byte[] bytes, int index)
		{
			// Needs two bytes from index; a null array, a negative index or too short an array
			// gives 0 instead of throwing, so 0 is ambiguous.
			if (bytes == null || index < 0 || index + 1 >= bytes.Length)
			{
				return 0;
			}

			try
			{
				return NumberHelper.BytesToShort(bytes[index], bytes[index + 1]);
			}
			catch (Exception)
			{

			}

			return 0;
		}

		/// <summary>
		/// Big-endian: 0x12, 0x34 gives 0x1234; a high byte of 0x80 or more wraps to a negative
		/// value, e.g. 0xFF, 0xFF gives -1.
		/// </summary>
		public static short BytesToShort(byte high, byte low)
		{
			return (short)((high << 8) | (low << 0));
		}

		public static IEnumerable<byte> ShortToByteArray(short shortValue)
		{

			// The mask works on the short widened to int, so -1 yields 0xFF, 0xFF and 0x1234
			// yields 0x12, 0x34.
			return (new byte[] { (byte)((shortValue & 0xFF00) >> 8), 	/*most significant*/
							(byte)(shortValue & 0xFF) })/*least significant*/;
		}

		public static IEnumerable<byte> IntToByteArray(int intValue)
		{
			return (new byte[] { (byte)((intValue & 0xFF000000) >> 24), 	/*most significant*/
						(byte)((intValue & 0xFF0000) >> 16),
						(byte)((intValue & 0xFF00) >> 8),
						(byte)((intValue & 0xFF) >> 0) })/*least significant*/;
		}

		/// <summary>
		/// Current-culture text of f is rewritten with '.' as decimal mark: "3,5" becomes "3.5"; if
		/// both marks occur, the first one is dropped as grouping, so "1.234,5" and "1,234.5" both
		/// become "1234.5".
		/// </summary>
		public static string FloatToCultureInvariantString(float f)
		{
			string t = f.ToString();

			if (t.Contains(".") && t.Contains(","))
			{
				if (t.IndexOf('.') < t.IndexOf(','))
				{
					t = t.Replace(".", "");
					t = t.Replace(",", ".");
				}
				else
				{
					t = t.Replace(",", "");
				}
			}
			else
			{
				t = t.Replace(",", ".");
			}

			return t;
		}

		public static long GetLongFromByteArray(byte[] data, int startIndex)
		{
			return BitConverter.ToInt64(GetBigEndianArrayFromArray(data, startIndex, 8), 0);
		}

		public static int GetIntFromByteArray(byte[] data, int startIndex)
		{
			return BitConverter.ToInt32(GetBigEndianArrayFromArray(data, startIndex, 4), 0);
		}

		/// <summary>
		/// Copies count bytes and reverses them on little-endian hosts so that BitConverter, which
		/// reads native order, sees a big-endian value; 0, 0, 1, 0 read as an int gives 256.
		/// Array.Copy throws if fewer than count bytes remain.
		/// </summary>
		private static byte[] GetBigEndianArrayFromArray(byte[] data, int startIndex, int count)
		{
			byte[] r = new byte[count];

			Array.Copy(data, startIndex, r, 0, count);
			if (BitConverter.IsLittleEndian) Array.Reverse(r);
			return r;
		}

		/// <summary>
		/// Writes value big-endian into array[index] and array[index + 1]; does nothing if the
		/// array is null or the two bytes do not fit.
		/// </summary>
		public static void AddShortToByteArray(short value, byte[] array, int index)
		{
			if (array == null || index < 0 || array.Length < index + 2)
			{
				return;
			}

			Array.Copy(NumberHelper.ShortToByteArray(value).ToArray<byte>(), 0, array, index, 2);
		}
		#endregion
	}
}
