/*
 * Models a calculation device at function code 23 as an ordered list of function sets plus an
 * operator map keyed by integer. Sets arrive in one of two ways: from NBT lines, where
 * ProcesLineFromNbt appends one per "-" line, or by index through SetFunctionSetAtIndex, which
 * pads gaps with placeholders. WriteToNbt and Print walk the same list in order.
 */
using System;
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.print.print;

namespace be.cyladex.nbtfile.doip {
	public class TTCalculation : TTDevice, INbtWritable, IPrintable {
		private List<TTFncSet> mFunctionSets = new List<TTFncSet>();
		public IDictionary<int, MathOperators> mOperators = new Dictionary<int, MathOperators>();

		public int RequiredPages {
			get {
				return 1;
			}
		}

		public TTCalculation(string name, short nr, byte cen) : base(name, new TTAdres(cen, 23, nr)) {
        }

        public TTCalculation() : this("", 0, 0) {
		}

		/// <summary>
		/// Padding to index entries first puts the set exactly at index. On an empty list with
		/// index 2, two placeholders are added, Count becomes 2, and the set is appended as element
		/// 2. A negative index is ignored.
		/// </summary>
		public void SetFunctionSetAtIndex(TTFncSet functionSet, int index) {
			if (index < 0) {
				return;
			}

			EnsureFunctionSetsLength(index);

			if (mFunctionSets.Count > index) {
				mFunctionSets[index] = functionSet;
			}
			else {
				mFunctionSets.Add(functionSet);
			}
		}
		/// <summary>
		/// Reading pads the list to index + 1 entries, so an index past the end grows the list and
		/// returns a placeholder. A negative index returns null.
		/// </summary>
		public TTFncSet GetFunctionSetAtIndex(int index) {
			if (index < 0) {
				return null;
			}

			EnsureFunctionSetsLength(index + 1);
			return mFunctionSets[index];
		}

		/// <summary>
		/// Each placeholder is a clone of TTFncSet.Empty with action FctNone and NBT tag "m".
		/// </summary>
		private void EnsureFunctionSetsLength(int count) {
			while (mFunctionSets.Count < count) {
				TTFncSet set = TTFncSet.Empty.Clone();
				set.Act = Actions.FctNone;
				set.NbtType = "m";
				mFunctionSets.Add(set);
			}
		}

		/// <summary>
		/// Function code goes in the upper 16 bits and the number below, so address 23/5 gives
		/// 1507333.
		/// </summary>
		public override int GetHashCode() {
			return Address.mFnc << 16 | Address.mNr;
		}

		public override object Clone() {
			TTCalculation calc = new TTCalculation(string.Copy(Name), Address.mNr, Address.CentralUnit);

			foreach (TTFncSet set in mFunctionSets) {
				calc.mFunctionSets.Add(set.Clone());
			}

			// The clone gets its own dictionary holding the same keys and values.
			foreach (KeyValuePair<int, MathOperators> op in mOperators) {
				calc.mOperators[op.Key] = op.Value;
			}

			return calc;
		}


		public override IEnumerable<TTFncSet> GetAllFunctionSets() {
			return mFunctionSets;
		}

		/// <summary>
		/// The split drops empty fields, so tokens[2] and tokens[3] shift if an earlier field is
		/// blank. The central unit is set to 1 whatever the line holds.
		/// </summary>
		public void InitFromNbt(string line, int version) {
			string[] tokens = line.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			Address.mFnc = 23;
			Address.mNr = (short) int.Parse(tokens[2]);
			Address.CentralUnit = 1;
			Name = tokens[3];
		}
		/// <summary>
		/// Only lines whose first token is "-" become function sets, appended in file order. Every
		/// call returns null.
		/// </summary>
		public object ProcesLineFromNbt(DoipTable table, String line, int version, bool fixAudioZoneLoad = false) {
			string[] tokens = line.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			if (tokens[0] == "-") {
				ProcesFunctionSetFromNbt(tokens, version);
			}
			return null;
		}

		private void ProcesFunctionSetFromNbt(string[] sets, int version) {
			TTFncSet tc = new TTFncSet(sets,true);
			mFunctionSets.Add(tc);
		}


		/// <summary>
		/// A header record tagged "F" with function 23 is written first, then each set with tag
		/// 'f'. CheckName receives "Calculation &lt;nr&gt;" as its fallback name.
		/// </summary>
		public void WriteToNbt(NbtStreamWriter stwr, DoipTable table) {
			string deviceName = stwr.CheckName(Name, "Calculation " + Address.mNr.ToString());
			stwr.WriteData("F", 23, Address.mNr, deviceName);

			foreach (TTFncSet tc in mFunctionSets) {
				tc.WriteToNbt(stwr, 'f');
			}
		}

		public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page) {
			ShortNames shortNames = new ShortNames();

			element.AddData(GetDisplayString(true, true, tabel), "", 4, 1);
			element.AddBlankLine(6);

			foreach (TTFncSet set in mFunctionSets) {
				String[] vals = new String[2];
				vals[0] = shortNames.FncShort[set.mFnc];
				vals[1] = tabel.GetDisplayString(set);
				element.AddText(vals, new int[] { 10, 80 }, 3);
			}
		}
	}
}
