/*
 * Represents an if/else function device holding three function sets: a condition, an action for
 * the true branch and one for the false branch. The constructors that take a central unit and a
 * number build an address with function code 4, and Clone rebuilds the device that way with cloned
 * sets. GetAllOutputs and GetAllFunctionSets hand the sets to callers, and Print writes one row
 * for each set.
 */
using System;
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.print.print;
using System.Resources;
using System.Reflection;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.doip
{
	public class TTIfElseFnc : TTDevice, ICloneable, IPrintable
	{
		/// <summary>
		/// The cen/nr constructors place this function code in the address, and Print passes it to
		/// FncSelector as the parent function.
		/// </summary>
		private const byte FNC_IFELSE = 4;

		#region Properties
		public TTFncSet mCondition;
		public TTFncSet mContrue;
		public TTFncSet mConfalse;

		public int RequiredPages
		{
			get
			{
				return 1;
			}
		}

		#endregion

		#region Constructs
		public TTIfElseFnc(String name, byte cen, short nr, TTFncSet condition,
			TTFncSet contrue, TTFncSet confalse) :
			base(name, new TTAdres(cen, FNC_IFELSE, nr))
		{
			mCondition = condition;
			mContrue = contrue;
			mConfalse = confalse;
		}

		public TTIfElseFnc(String name, TTAdres adres) :
			base(name, adres)
		{
			// Without explicit sets, the condition starts from a preset and both branches start as
			// empty sets.
			this.mCondition = new TTFncSet(60, -1, 0, default(Actions), 255, 0);
			this.mConfalse = new TTFncSet();
			this.mContrue = new TTFncSet();
		}
		public TTIfElseFnc(String name, byte cen, short nr) :
			base(name, new TTAdres(cen, FNC_IFELSE, nr))
		{
		this.mCondition = new TTFncSet(60, -1, 0, default(Actions), 255, 0);
			this.mConfalse = new TTFncSet();
			this.mContrue = new TTFncSet();
		}
		#endregion

		#region Base overrides
		public override int GetHashCode()
		{
			// The function code goes in the upper 16 bits and the number in the lower: code 4 with
			// number 3 gives 0x40003 = 262147. The central unit is not part of the hash.
			return (this.Address.mFnc) << 16 | this.Address.mNr;
		}

		public override object Clone()
		{
			// Goes through the cen/nr constructor, so the clone's address always carries
			// FNC_IFELSE, and each set is cloned, not shared.
			return new TTIfElseFnc(String.Copy(Name), Address.CentralUnit,
				Address.mNr, mCondition.Clone(),mContrue.Clone(),mConfalse.Clone());
		}

		public override IEnumerable<TTFncSet> GetAllOutputs()
		{
			List<TTFncSet> all = new List<TTFncSet>();
			// Only branches with a nonzero function code count as outputs; the condition is never
			// included.
			if (mContrue.mFnc != 0) all.Add(mContrue);
			if (mConfalse.mFnc != 0) all.Add(mConfalse);
			return all;
		}


		public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
		{
			var names = new ShortNames();
			string name = GetDisplayString(true, true, tabel);
			//het element toevoegen
			element.AddText(name, 4, 1);

			element.AddBlankLine(6);
			// Only the condition selector gets a parent function and index; the two branch
			// selectors keep their defaults.
			FncSelector sel = new FncSelector();
			sel.setTables(tabel);
			sel.setFncSet(mCondition, -1, false, false);
			sel.setParentFnc(FNC_IFELSE);
			sel.setParentIndex(0);

			System.Resources.ResourceManager resEn = new ResourceManager("be.cyladex.resources.Resources.TwoFunctionForm", (typeof(ProsoftNames)).Assembly);

			element.AddText(resEn.GetString("FNC_IFELSE1"), 3, 10);

			string[] printval = new string[3];
			printval[0] = sel.GetLevelString();
			// FncShort is indexed by the set's function code and gives the short name for the
			// middle column; the columns start at 20, 90 and 130.
			printval[1] = names.FncShort[mCondition.mFnc];
			printval[2] = tabel.GetDisplayString(mCondition.GetSourceAdres(), false, true);
			element.AddText(printval, new Int32[] { 20, 90, 130 }, 3);

			sel = new FncSelector();
			sel.setTables(tabel);
			sel.setFncSet(mContrue, -1, false, false);

			element.AddText(resEn.GetString("FNC_IFELSE4"), 3, 10);
			printval = new string[3];
			printval[0] = sel.GetLevelString();
			printval[1] = names.FncShort[mContrue.mFnc];
			printval[2] = tabel.GetDisplayString(mContrue.GetSourceAdres(), false, true);
			element.AddText(printval, new Int32[] { 20, 90, 130 }, 3);

			sel = new FncSelector();
			sel.setTables(tabel);
			sel.setFncSet(mConfalse, -1, false, false);

			element.AddText(resEn.GetString("FNC_IFELSE5"), 3, 10);
			printval = new string[3];
			printval[0] = sel.GetLevelString();
			printval[1] = names.FncShort[mConfalse.mFnc];
			printval[2] = tabel.GetDisplayString(mConfalse.GetSourceAdres(), false, true);
			element.AddText(printval, new Int32[] { 20, 90, 130 }, 3);

			element.AddBlankLine();
		}

		#endregion

		public override IEnumerable<TTFncSet> GetAllFunctionSets()
		{
			// Unlike GetAllOutputs, this returns all three sets, empty ones included, in the order
			// condition, true, false.
			return new List<TTFncSet>
			{
				mCondition,
				mContrue,
				mConfalse
			};
		}
	}
}
