/*
 * Group of dimmers at function code 13. Its plain list of function sets serves as both its
 * function sets and its outputs.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.print.print;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.doip {
	public class TTDimGroup : TTScreenDevice, ICloneable, IPrintable, IGroup {
		private List<TTFncSet> mDimmers;

		public int RequiredPages {
			get {
				return 1;
			}
		}


		public override int Icon {
			get { return base.Icon; }
			set { base.Icon = value; }
		}

		public TTDimGroup(string name, byte cen, short nr, int room, int icon) : base(name, new TTAdres(cen, 13, nr), room, icon) {
			mDimmers = new List<TTFncSet>();
		}
		public List<TTFncSet> Dimmers {
			get {
				return mDimmers;
			}
			set { mDimmers = value; }
		}

		/// <summary>
		/// The clone gets a new list holding the same TTFncSet instances, so editing a set through
		/// either group affects both.
		/// </summary>
		public override Object Clone() {
			TTDimGroup clone = new TTDimGroup(string.Copy(Name), Address.CentralUnit, Address.mNr, Room, Icon);
			clone.mDimmers = new List<TTFncSet>();
			foreach (TTFncSet set in mDimmers) {
				clone.mDimmers.Add(set);
			}
			return clone;
		}

		public override bool ShowCentralDisplayText() {
			return true;
		}

		public override bool CanUseCoupledOledButtons(Actions act, bool shortFunction) {
			return true;
		}

		public override IEnumerable<TTFncSet> GetAllFunctionSets() {
			return mDimmers;
		}

		public override IEnumerable<TTFncSet> GetAllOutputs() {
			return mDimmers;
		}

		/// <summary>
		/// Computes 13 &lt;&lt; 16 | load. For example, load 4 gives 851972, the same value
		/// GetHashCode yields for a group with function 13 and number 4.
		/// </summary>
		public static int GenerateLookUpKey(byte centralUnit, int load) {
			return 13 << 16 | load;
		}

		public override int GetHashCode() {
			return Address.mFnc << 16 | Address.mNr;
		}

		/// <summary>
		/// Adds nothing to the element.
		/// </summary>
		public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page) {
		}
	}
}
