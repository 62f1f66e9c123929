/*
 * Builds fixed lookup tables of short display names. The constructor fills Menus with localized
 * texts keyed by numeric codes. It also fills two arrays of abbreviations, one indexed by function
 * code and one by interface type. All work happens in the constructor, so each instance holds its
 * own complete copy. The tables are public fields that callers read and can also change.
 */
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Reflection;

namespace be.cyladex.nbtbase.classes
{
	public class ShortNames
	{
		#region "Enums Consts & Others"
		/// <summary>
		/// Used only while the constructor fills Menus; GetString returns null for a missing name,
		/// so such an entry is stored with a null value.
		/// </summary>
		private ResourceManager Rsm;
		/// <summary>
		/// Code-to-text map; keys must stay distinct because Dictionary.Add throws on a duplicate
		/// key, which would fail the whole constructor.
		/// </summary>
		public Dictionary<int, string> Menus;
		/// <summary>
		/// Indexed by function code 0 to 255; codes never assigned stay null, so readers need a
		/// null check.
		/// </summary>
		public string[] FncShort = new string[256];
		/// <summary>
		/// Indexed by interface type 0 to 499; unassigned slots stay null, and any index of 500 or
		/// more throws.
		/// </summary>
		public string[] IntShort = new string[500];
		#endregion
		#region "Constructors"
		public ShortNames()
		{
			// Loads the strings from the assembly that defines the ProsoftNames resource type.
			this.Rsm = new ResourceManager("be.cyladex.resources.Resources.ProsoftNames", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
			this.Menus = new Dictionary<int, string>();

			//FILL INTERNAL & FUNCTION CODES
			Menus.Add(3, Rsm.GetString("MENU"));
			Menus.Add(1, Rsm.GetString("UP"));
			Menus.Add(2, Rsm.GetString("DOWN"));
			Menus.Add(4, Rsm.GetString("ZONE_ON_OFF"));
			Menus.Add(5, Rsm.GetString("SYSTEM_MODE"));
			Menus.Add(6, Rsm.GetString("SPEED_MODE"));
			Menus.Add(7, Rsm.GetString("PRESET_DAY"));
			Menus.Add(8, Rsm.GetString("PRESET_NIGHT"));
			Menus.Add(9, Rsm.GetString("PRESET_STANDBY"));
			Menus.Add(11, Rsm.GetString("MENU_Struct"));

			// Up and down actions sit on neighbouring codes: volume up 32 and down 33, source up
			// 12 and down 13, zone up 16 and down 17.
			Menus.Add(77, Rsm.GetString("AUD_MUTE"));
			Menus.Add(88, Rsm.GetString("AUD_NEXT"));
			Menus.Add(34, Rsm.GetString("AUD_ONOFF"));
			Menus.Add(89, Rsm.GetString("AUD_PREV"));
			Menus.Add(13, Rsm.GetString("AUD_SRC_DOWN"));
			Menus.Add(12, Rsm.GetString("AUD_SRC_UP"));
			Menus.Add(33, Rsm.GetString("AUD_VOL_DOWN"));
			Menus.Add(32, Rsm.GetString("AUD_VOL_UP"));
			Menus.Add(17, Rsm.GetString("AUD_ZONE_DOWN"));
			Menus.Add(16, Rsm.GetString("AUD_ZONE_UP"));

			Menus.Add(52, Rsm.GetString("SENS_MODE_DOWN"));
			Menus.Add(30, Rsm.GetString("SENS_MODE_UP"));
			Menus.Add(104, Rsm.GetString("SENS_ONOFF"));
			Menus.Add(50, Rsm.GetString("SENS_PRESET_DOWN"));
			Menus.Add(64, Rsm.GetString("SENS_PRESET_UP"));
			Menus.Add(22, Rsm.GetString("SENS_TARGET_DOWN"));
			Menus.Add(21, Rsm.GetString("SENS_TARGET_UP"));
			Menus.Add(54, Rsm.GetString("SENS_ZONE_DOWN"));
			Menus.Add(53, Rsm.GetString("SENS_ZONE_UP"));
			Menus.Add(55, Rsm.GetString("SENS_SPEED_DOWN"));
			Menus.Add(31, Rsm.GetString("SENS_SPEED_UP"));
			Menus.Add(120, Rsm.GetString("SENS_MENU"));

			// The ten preset codes run consecutively from 78 to 87, so preset n has code 78 + n.
			Menus.Add(78, Rsm.GetString("AUD_PRESET0"));
			Menus.Add(79, Rsm.GetString("AUD_PRESET1"));
			Menus.Add(80, Rsm.GetString("AUD_PRESET2"));
			Menus.Add(81, Rsm.GetString("AUD_PRESET3"));
			Menus.Add(82, Rsm.GetString("AUD_PRESET4"));
			Menus.Add(83, Rsm.GetString("AUD_PRESET5"));
			Menus.Add(84, Rsm.GetString("AUD_PRESET6"));
			Menus.Add(85, Rsm.GetString("AUD_PRESET7"));
			Menus.Add(86, Rsm.GetString("AUD_PRESET8"));
			Menus.Add(87, Rsm.GetString("AUD_PRESET9"));

			// Where a slot is assigned more than once, the last assignment holds: slot 40 ends as
			// MTG, 41 as RGB and 42 as TC.
			FncShort[0] = "NO";
			FncShort[1] = "REL";
			FncShort[2] = "DIM";
			FncShort[3] = "PRS";
			FncShort[23] = "CAL";
			FncShort[4] = "IFE";
			FncShort[54] = "MSG";
			FncShort[62] = "EML";
			FncShort[59] = "ALM";
			FncShort[5] = "TMD";
			FncShort[6] = "MTR";
			FncShort[33] = "VNT";
			FncShort[40] = "MTR";
			FncShort[7] = "FAN";
			FncShort[8] = "LMD";
			FncShort[13] = "DMG";
			FncShort[9] = "TLM";
			FncShort[10] = "GMD";
			FncShort[11] = "TRA";
			FncShort[12] = "MOD";
			FncShort[51] = "BZR";
			FncShort[18] = "VTC";
			FncShort[52] = "KEY";
			FncShort[14] = "REG";
			FncShort[15] = "FLG";
			FncShort[63] = "CRT";
			FncShort[19] = "CSF";
			FncShort[22] = "FCU";
			FncShort[118] = "STP";
			FncShort[27] = "ACL";
			FncShort[20] = "SEN";
			FncShort[30] = "LCD";
			FncShort[31] = "AUD";
			FncShort[35] = "AUD";
			FncShort[43] = "AUD";
			FncShort[45] = "AUD";
			FncShort[46] = "AUD";
			FncShort[47] = "AUD";
			FncShort[48] = "AUD";
			FncShort[49] = "AUD";
			FncShort[40] = "MTG";
			FncShort[42] = "TWG";
			FncShort[41] = "RGG";
			FncShort[60] = "CON";
			FncShort[53] = "SER";
			FncShort[65] = "TMP";
			FncShort[66] = "AUD";
			FncShort[61] = "SEC";
			FncShort[189] = "SEC";
			// These two entries are three characters including a trailing space, while others such
			// as TC and DoIP are shorter or longer, so widths are not uniform.
			FncShort[101] = "RM ";
			FncShort[152] = "SEC";
			FncShort[102] = "LD ";
			FncShort[217] = "RGB";
			FncShort[41] = "RGB";
			FncShort[220] = "TC";
			FncShort[42] = "TC";
			FncShort[25] = "CLC";
			FncShort[26] = "CTC";
			FncShort[110] = "INP";
			FncShort[111] = "INP";
			FncShort[112] = "INP";
			FncShort[113] = "INP";
			FncShort[114] = "INP";
			FncShort[115] = "INP";
			FncShort[116] = "INP";
			FncShort[117] = "INP";
			FncShort[216] = "DoIP";
			FncShort[218] = "CAM";

			// Several keys lie above 255 (256 to 261), so this table cannot share the 256-slot
			// size of FncShort.
			IntShort[1] = "REM";
			IntShort[2] = "TT2";
			IntShort[4] = "TT4";
			IntShort[69] = "LCD";
			IntShort[88] = "ITA";
			IntShort[127] = "TT8";
			IntShort[260] = "OPU";
			IntShort[207] = "ADC";
			IntShort[61] = "AUR";
			IntShort[83] = "PEN";
			IntShort[50] = "AUR";
			IntShort[53] = "AUR";
			IntShort[47] = "AUR";
			IntShort[48] = "AUR";
			IntShort[62] = "AUR";
			IntShort[51] = "AUR";
			IntShort[52] = "AUR";
			IntShort[67] = "CEI";
			IntShort[65] = "CEI";
			IntShort[54] = "AUR";
			IntShort[81] = "AUR";
			IntShort[71] = "MEC";
			IntShort[72] = "MEC";
			IntShort[73] = "MEC";
			IntShort[82] = "AUR";
			IntShort[9] = "DIG";
			IntShort[10] = "DIG";
			IntShort[34] = "DIG";
			IntShort[244] = "COO";
			IntShort[220] = "CO0";
			IntShort[245] = "CFB";
			IntShort[221] = "CFB";
			IntShort[11] = "ANA";
			IntShort[12] = "ANA";
			IntShort[247] = "ANA";
			IntShort[59] = "IRC";
			IntShort[246] = "UAN";
			IntShort[258] = "ANA";
			IntShort[16] = "INT";
			IntShort[58] = "SIN";
			IntShort[55] = "SIN";
			IntShort[64] = "SIN";
			IntShort[57] = "SIN";
			IntShort[26] = "VFD";
			IntShort[30] = "D16";
			IntShort[31] = "D16";
			IntShort[63] = "D16";
			IntShort[66] = "P1";
			IntShort[68] = "CP";
			IntShort[104] = "SOU";
			IntShort[105] = "SOU";
			IntShort[151] = "ROB";
			IntShort[159] = "ROB";
			IntShort[152] = "ROB";
			IntShort[153] = "ROB";
			IntShort[248] = "ROB";
			IntShort[243] = "ROB";
			IntShort[154] = "ROB";
			IntShort[249] = "TLR";
			IntShort[259] = "TLD";
			IntShort[201] = "MOB";
			IntShort[206] = "MOB";
			IntShort[202] = "MDC";
			IntShort[131] = "DIM";
			IntShort[251] = "DOB";
			IntShort[204] = "DOB";
			IntShort[155] = "PWM";
			IntShort[157] = "PWM";
			IntShort[156] = "FET";
			IntShort[158] = "FET";
			// Slots 156 and 158 are set again to the same values, as is 59 further down, so these
			// repeats change nothing.
			IntShort[261] = "VOI";
			IntShort[156] = "FET";
			IntShort[158] = "FET";
			IntShort[161] = "AIR";
			IntShort[162] = "AIR";
			IntShort[160] = "AIR";
			IntShort[250] = "TLD";
			IntShort[140] = "DTR";
			IntShort[35] = "CHR";
			IntShort[59] = "IRC";
			IntShort[60] = "IRC";
			IntShort[240] = "AUD";
			IntShort[38] = "LAT";
			IntShort[39] = "LAT";
			IntShort[43] = "LCD";
			IntShort[44] = "LCD";
			IntShort[106] = "DIM";
			IntShort[253] = "DMX";
			IntShort[45] = "DAI";
			IntShort[49] = "MIT";
			IntShort[256] = "AIR";
			IntShort[242] = "DDD";
			IntShort[239] = "DDD";
			IntShort[203] = "CSF";
			IntShort[205] = "FCU";
			#endregion
		}

	}
}
