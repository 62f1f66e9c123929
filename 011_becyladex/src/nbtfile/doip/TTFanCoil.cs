/*
 * Fan-coil unit at function code 22 on the multi-speed fan base, defaulting to four-pipe control
 * and four speeds. Public fields hold the allowed modes and the switch-on and switch-off delays.
 * The static lists map control-type and speed enum values to localized labels. Clone builds a bare
 * unit for the same load and central unit, and CopyStateTo fills in the rest.
 */
using System.Collections.Generic;
using System.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.print.print;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.doip {
    public class TTFanCoil : TTMultiSpeedFanBase {

		public bool mAllowHeating = true;
		public bool mAllowCooling = true;
		public bool mAllowVentilation = true;
		public int mSwitchOnDelay = 30;
		public int mSwitchOffDelay = 90;
		/// <summary>
		/// Keys are the enum values as int, so each list is ordered by those values.
		/// </summary>
		public static readonly SortedList<int, string> mFcuTypes = new SortedList<int, string>{
			{ (int) FanControlType.FCU_2PIPE, mRsmMan.GetString("FCU_2PIPE") },
			{ (int) FanControlType.FCU_4PIPE, mRsmMan.GetString("FCU_4PIPE") }
		};

		public static readonly SortedList<int, string> mSupportedSpeeds = new SortedList<int, string> {
			{ (int) FanSupportedSpeeds.Speed2, mRsmMan.GetString("TWO_STEPS") },
			{ (int) FanSupportedSpeeds.Speed3, mRsmMan.GetString("TREE_STEPS") },
			{ (int) FanSupportedSpeeds.Speed4, mRsmMan.GetString("FOUR_STEPS") }
		};

		/// <summary>
		/// Control-type choices are limited to the two-pipe and four-pipe entries.
		/// </summary>
		public override SortedList<int, string> ControlTypes {
			get { return mFcuTypes; }
		}

		private bool _valveProtection = true;
		public bool ValveProtection {
			get { return _valveProtection; }
			set { _valveProtection = value; }
		}
		public bool FanCoolingAlwaysOn {
			get; set;
		}
		public bool FanHeatingAlwaysOn {
			get; set;
		}

		public TTFanCoil(string name, short load, byte centralUnit, FanControlType ventControlType, FanSupportedSpeeds fanSupportedSpeeds) : base(name, load, 0, 0, centralUnit, 22, ventControlType, fanSupportedSpeeds) {
		}

		public TTFanCoil(string name, short load, byte centralUnit) : this(name, load, centralUnit, FanControlType.FCU_4PIPE, FanSupportedSpeeds.Speed4) {
		}
		/// <summary>
		/// Used by Clone. The empty name is replaced afterwards by CopyStateTo.
		/// </summary>
		private TTFanCoil(short load, byte centralUnit) : this("", load, centralUnit) {
		}

		public override bool IsSingleRoomDevice() {
			return false;
		}

		public override bool IsScreenAble() {
			return false;
		}

		public override object Clone() {
			TTFanCoil fcu = new TTFanCoil(Load, Centrale);
			CopyStateTo(fcu);
			return fcu;
		}

		/// <summary>
		/// Deep-clones every function set into the target's list without clearing that list first,
		/// so it suits a freshly built unit such as the one Clone makes. Load and central unit are
		/// not copied here.
		/// </summary>
		public void CopyStateTo(TTFanCoil fcu) {
			fcu.Name = Name;
			fcu.ValveProtection = ValveProtection;
			fcu.mVentControlType = mVentControlType;
			fcu.SupportedFanSpeeds = SupportedFanSpeeds;
			fcu.mSwitchOffDelay = mSwitchOffDelay;
			fcu.mSwitchOnDelay = mSwitchOnDelay;
			fcu.mAllowHeating = mAllowHeating;
			fcu.mAllowCooling = mAllowCooling;
			fcu.mAllowVentilation = mAllowVentilation;
			fcu.FanCoolingAlwaysOn = FanCoolingAlwaysOn;
			fcu.FanHeatingAlwaysOn = FanHeatingAlwaysOn;
			foreach (KeyValuePair<int, TTFncSet> kv in mFunctionSetList) {
				fcu.mFunctionSetList.Add(kv.Key, kv.Value.Clone());
			}
		}

		public override void Print(PrintElement element, DoipTable tabel, int key, bool Extended, int page) {
			ResourceManager rmProsoft = new ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(ProsoftNames).Assembly);
			ResourceManager rmDef = new ResourceManager("be.cyladex.resources.Resources.InputDefForm", typeof(ProsoftNames).Assembly);

			element.AddText(GetDisplayString(true, true, tabel), 4, 1);
			element.AddBlankLine();
			element.AddBlankLine();
			// The heating and cooling labels are joined with ", " and the trailing separator is
			// cut off. With both allowed this gives the heat label, a comma and the cool label;
			// with neither, the text stays empty. Ventilation is not listed.
			string modes = "";
			if (mAllowHeating) {
				modes = modes + rmDef.GetString("ModeHeat") + ", ";
			}
			if (mAllowCooling) {
				modes = modes + rmDef.GetString("ModeCool") + ", ";
			}
			if (modes.Length > 2) {
				modes = modes.Substring(0, modes.Length - 2);
			}
			element.AddData(rmDef.GetString("HVAC_Modes") + " ", modes, 5, 1);

			string speedText = "";
			// Any value other than the three cases leaves the speed text empty.
			switch (mFanSupportedSpeeds) {
				case FanSupportedSpeeds.Speed2:
					speedText = rmDef.GetString("SPEED_NOCONTROL");
					break;
				case FanSupportedSpeeds.Speed3:
					speedText = rmDef.GetString("SPEED_LOWHIGH");
					break;
				case FanSupportedSpeeds.Speed4:
					speedText = rmDef.GetString("SPEED_LOWMEDHIGH");
					break;
			}
			element.AddData(rmDef.GetString("HVAC_Speeds") + " ", speedText, 5, 1);
		}

		/// <summary>
		/// Only the cooling-start and heating-start actions are checked. Every other action returns
		/// false, and mAllowVentilation is not consulted.
		/// </summary>
		public bool SupportsMode(Actions mode) {
			if (mode == Actions.FctCoolStart) {
				return mAllowCooling;
			}

			if (mode == Actions.FctHeatStart) {
				return mAllowHeating;
			}

			return false;
		}

		/// <summary>
		/// Uses the same bit layout as the other lookup keys. For example, unit 2 and load 3 give
		/// 33554432 + 1441792 + 3 = 34996227.
		/// </summary>
		public static int GenerateLookUpKey(byte centralUnit, int load) {
			return centralUnit << 24 | 22 << 16 | load;
		}

		/// <summary>
		/// Speed4 gives 3, Speed3 gives 2, and any other setting gives 1.
		/// </summary>
		internal int GetSpeedCount() {
			if (SupportedFanSpeeds == FanSupportedSpeeds.Speed4) {
				return 3;
			} else if (SupportedFanSpeeds == FanSupportedSpeeds.Speed3) {
				return 2;
			}

			return 1;
		}
	}
}
