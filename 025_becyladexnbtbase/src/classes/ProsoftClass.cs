/*
 * Static lookups and unit conversions for device data. They map interface type numbers to group
 * numbers and icon numbers to screen icons, and convert raw sensor and dimmer values to
 * temperature, humidity, lux and percent and back. Each method is a switch, table or formula on
 * its own arguments only. The only shared state is the public static fields, which any caller can
 * read or change.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

namespace be.cyladex.nbtbase.classes
{
	public static class ProsoftClass
	{
		#region "Enums Consts & Others"
		/// <summary>
		/// Set up once in the static constructor with '.' as decimal separator, for handling floats
		/// independently of the thread culture.
		/// </summary>
		public static NumberFormatInfo floatFormatter;
		public static string FileName = "";
		public static bool mStopRead = false;

		static ProsoftClass()
		{
			floatFormatter = new NumberFormatInfo();
			floatFormatter.NumberDecimalSeparator = ".";
		}



		/// <summary>
		/// Builds one group with two entries, keyed by types 60 and 240, the same two types that
		/// GetListGroup places in group 4; their texts come from the two resource managers.
		/// </summary>
		public static InterfaceGroup GetAVInterfaceGroup(ResourceManager groupData, ResourceManager interfaceData)
		{
			InterfaceGroup avDeviceCategory = new InterfaceGroup(true, groupData.GetString("InterfaceCategory_AudioInput"));
			avDeviceCategory.AddData(60, ("TDS14065: " + interfaceData.GetString("TDS14065AV")));
			avDeviceCategory.AddData(240, ("TDS15240: " + interfaceData.GetString("TDS15240")));
			return avDeviceCategory;
		}


		/// <summary>
		/// Maps an interface type to the groups it belongs to, sometimes two. For example, 207
		/// gives 8 and 2, 47 gives 1 and 2, and any unlisted type gives the single value -1.
		/// </summary>
		public static List<int> GetListGroup(int type)
		{
			List<int> list = new List<int>();

			switch (type)
			{
				case 9:
				case 10:
				case 34:
				case 55:
				case 57:
				case 64:
				case 220:
				case 244:
				case 245:
					list.Add(8);
					break;
				case 207:
				case 221:
					list.Add(8);
					list.Add(2);
					break;

				case 104:
				case 105:
				case 151:
				case 152:
				case 153:
				case 154:
				case 159:
				case 243:
				case 248:
				case 249:
					list.Add(11);
					break;
				case 201:
				case 202:
				case 206:
					list.Add(12);
					break;
				case 106:
				case 131:
				case 140:
				case 155:
				case 156:
				case 157:
				case 158:
				case 204:
				case 242:
				case 250:
				case 251:
				case 253:
					list.Add(13);
					break;
				case 60:
				case 240:
					list.Add(4);
					break;


				case 11:
				case 12:
				case 45:
				case 49:
				case 58:
				case 59:
				case 68:
				case 160:
				case 161:
				case 162:
				case 246:
				case 247:
				case 256:
				case 258:
					list.Add(2);
					break;

				case 1:
				case 2:
				case 4:
				case 16:
				case 26:
				case 35:
				case 38:
				case 39:
				case 43:
				case 44:
				case 51:
				case 69:
				case 88:
				case 127:
					list.Add(1);
					break;
				default:
					// These types are not case labels and reach default; the break here leaves the
					// switch so the second test is skipped.
					if ((type == 47) || (type == 48) || (type == 50) || (type == 52) || (type == 53) ||
						(type == 54) || (type == 61) || (type == 62) || (type == 65) || (type == 67) ||
						(type == 71) || (type == 72) || (type == 73) || (type == 81) || (type == 82))
					{
						list.Add(1);
						list.Add(2);
						break;
					}
					if ((type == 30) || (type == 31) || (type == 63) || (type == 66))
					{
						list.Add(8);
						list.Add(2);
					}
					break;
			}

			if (list.Count == 0)
			{
				list.Add(-1);
			}

			return list;
		}

		/// <summary>
		/// Types 15101 and 15102 use the newer table. The tables differ only for proIcon 8 (8 new,
		/// 4 old) and for proIcon 11 on ScreenType 257 (10 new, 5 old). An unlisted proIcon gives 0
		/// when CanReturnNone is set, otherwise 2.
		/// </summary>
		public static int GetScreenIconNr(int proIcon, int ScreenType, bool CanReturnNone, int tdsNumber)
		{
			if ((tdsNumber == 15101) || (tdsNumber == 15102))
			{
				return GetNewScreenIconNr(proIcon, ScreenType, CanReturnNone);
			}
			return GetOldScreenIconNr(proIcon, ScreenType, CanReturnNone);
		}

		private static int GetNewScreenIconNr(int proIcon, int ScreenType, bool CanReturnNone)
		{
			switch (proIcon)
			{
				case 1:
					return 2;

				case 2:
					return 1;

				case 3:
					return 5;

				case 4:
				case 5:
				case 6:
					return 4;

				case 7:
					return 3;

				case 8:
					return 8;

				case 9:
					return 6;

				case 11:
					if ((ScreenType == 51) || (ScreenType == 257))
					{
						return 10;
					}
					return 5;

				case 12:
					return 7;

				case 13:
					return 9;

				case 17:
					return 12;
			}
			if (CanReturnNone)
			{
				return 0;
			}
			return 2;
		}

		private static int GetOldScreenIconNr(int proIcon, int ScreenType, bool CanReturnNone)
		{
			switch (proIcon)
			{
				case 1:
					return 2;

				case 2:
					return 1;

				case 3:
					return 5;

				case 4:
				case 5:
				case 6:
				case 8:
					return 4;

				case 7:
					return 3;

				case 9:
					return 6;

				case 11:
					if (ScreenType == 51)
					{
						return 10;
					}
					return 5;

				case 12:
					return 7;

				case 13:
					return 9;

				case 17:
					return 12;
			}
			if (CanReturnNone)
			{
				return 0;
			}
			return 2;
		}

		/// <summary>
		/// The table index is the percentage and each entry the 0-255 dim value, so an exact match
		/// returns its index, e.g. 127 gives 50. 3 is not in the table and reads back as 255,
		/// mirroring ConvertPercToDimVal. Other values are scaled, e.g. 128 gives round(50.2) = 50.
		/// </summary>
		public static int ConvertDimValToPerc(int val)
		{
			int[] percentages = new[] { 0, 2, 5, 7, 10, 12, 15, 17, 20, 22, 25, 28, 30, 33, 35, 38, 40, 43, 45, 48, 51, 53, 56, 58, 61, 63, 66, 68, 71, 73, 76, 79, 81, 84, 86, 89, 91, 94, 96, 99, 102, 104, 107, 109, 112, 114, 117, 119, 122, 124, 127, 130, 132, 135, 137, 140, 142, 145, 147, 150, 153, 155, 158, 160, 163, 165, 168, 170,173, 175, 178, 181, 183, 186, 188, 191, 193, 196, 198, 201, 204, 206, 209, 211, 214, 216, 219, 221, 224, 226, 229, 232, 234, 237, 239, 242, 244, 247, 249, 252, 255 };

			for (int i = 0; i < percentages.Length; i++)
			{
				if (val == percentages[i])
				{
					return i;
				}
			}

			if (val == 3)
			{
				return 255;
			}

			return (int)Math.Round((val / 255.0) * 100.0, 0);
		}
		/// <summary>
		/// 0 to 100 index the same table, e.g. 50 gives 127; 255 gives 3, and anything else,
		/// negatives included, gives 0.
		/// </summary>
		public static int ConvertPercToDimVal(int val)
		{
			var percentages = new[] { 0, 2, 5, 7, 10, 12, 15, 17, 20, 22, 25, 28, 30, 33, 35, 38, 40, 43, 45, 48, 51, 53, 56, 58, 61, 63, 66, 68, 71, 73, 76, 79, 81, 84, 86, 89, 91, 94, 96, 99, 102, 104, 107, 109, 112, 114, 117, 119, 122, 124, 127, 130, 132, 135, 137, 140, 142, 145, 147, 150, 153, 155, 158, 160, 163, 165, 168, 170,173, 175, 178, 181, 183, 186, 188, 191, 193, 196, 198, 201, 204, 206, 209, 211, 214, 216, 219, 221, 224, 226, 229, 232, 234, 237, 239, 242, 244, 247, 249, 252, 255, 3 };
			if ((val >= 0) & (val <= 100))
			{
				return percentages[val];
			}
			else if (val == 255)
			{
				return 3;
			}
			return 0;
		}

		/// <summary>
		/// Half-degree steps from -40: 0 gives -40, 120 gives 20, 239 gives 79.5; 240 and above
		/// also give -40.
		/// </summary>
		public static double ConvertSensValToTemp(int val)
		{
			if (val < 240)
			{
				return (val / 2d) - 40d;
			}
			return -40;
		}

		/// <summary>
		/// Truncates, so 20.3 gives (60.3 * 2) = 120; values outside -40 to 80 give 0, the same
		/// code as -40.
		/// </summary>
		public static int ConvertTempToSensVal(double val)
		{
			if ((val < -40) | (val > 80))
			{
				return 0;
			}
			return (int)((val + 40) * 2);
		}

		/// <summary>
		/// Values up to 100 pass through unchanged; anything above gives 0.
		/// </summary>
		public static int ConvertSensValToHum(int val)
		{
			if (val <= 100)
			{
				return val;
			}
			return 0;
		}

		/// <summary>
		/// Math.Round defaults to round-half-to-even, so 50.5 gives 50 and 51.5 gives 52; outside 0
		/// to 100 gives 0.
		/// </summary>
		public static int ConvertHumToSensVal(double val)
		{
			if ((val < 0) | (val > 100))
			{
				return 0;
			}
			return ((int)Math.Round(val, 0));
		}

		/// <summary>
		/// One decade per 40 steps: 0 gives 0, 20 gives 10^0.5 - 1 = 2.16, rounded to 2.2, 80 gives
		/// 99 and 240 gives 999999. Above 240 the result stays 0. Two decimals are kept below 1,
		/// one up to 20, none above.
		/// </summary>
		public static double ConvertSensValToLux(int val)
		{
			double lux = 0;
			if (val <= 240)
			{
				lux = Math.Pow(10, val / 40d) - 1;

				if (lux == 255)
					lux = 254;

				if (lux > 20)
				{
					lux = Math.Round(lux, 0);
				}
				else if (lux >= 1)
				{
					lux = Math.Round(lux, 1);
				}
				else
				{
					lux = Math.Round(lux, 2);
				}
			}

			return lux;
			
		}

		/// <summary>
		/// Truncated inverse of ConvertSensValToLux: 99 gives log10(100) * 40 = 80. A negative
		/// value gives 0, above 999999 gives 240.
		/// </summary>
		public static int ConvertLuxToSensVal(double val)
		{
			if (val < 0)
			{
				return 0;
			}
			else if (val > 999999)
			{
				return 240;
			}

			return (int)(Math.Log10(val + 1) * 40);
		}

		/// <summary>
		/// Same curve as ConvertSensValToLux but over the whole byte range and always to two
		/// decimals, e.g. 40 gives 9.
		/// </summary>
		public static float GetFloatValueFromLuxByte(byte b)
		{
			return (float)Math.Round((float)(Math.Pow(10d, (b / 40d)) - 1d), 2);

		}

		/// <summary>
		/// Lux types use the logarithmic curve. The half-step types give b/2 for a delta and (b -
		/// 80)/2 otherwise, so 80 reads 0 and 0 reads -40. Any other type returns b unchanged.
		/// </summary>
		public static float GetFloatValueOld(int b, bool delta, int type)
		{
			switch (type)
			{
				case 3:/* sense lux */
				case 4:
				case 5:
				case 11: //Motion
					return (float)Math.Round((float)(Math.Pow(10d, (b / 40d)) - 1d), 2);
				case 1: //Analog
				case 6: //Sun sense
				case 12: //Kitchen Timer
				case 101: //TS Relative Humidity
				case 104: //SmartWireless Temperature
				case 105: //SmartWireless Humidity
				case 106: //SmartWireless Lux
					if (delta)
						return (float)(b / 2f);
					else
						return (float)((b - 80) / 2f);
			}
			return b;
		}

		//Call this method each time the float displayed value is changed
		public static float RoundLuxFloat(float value)
		{
			//round to one decimal when value between 1 & 20 lx
			//round to two decimals when value less than or equel 1 lx
			//round to zero decimals when value bigger than or equal to 20 lx
			if (value <= 1.0f)
				return (float)Math.Round(value, 2);
			else if (value < 20.0f)
				return (float)Math.Round(value, 1);
			else
				return (float)Math.Round(value, 0);
		}
		#endregion
	}
}
