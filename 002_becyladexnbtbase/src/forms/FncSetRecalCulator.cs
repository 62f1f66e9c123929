/*
 * Remaps the load number of a function set, either in place through lookup tables or by stamping a
 * central number into its upper bits. The caller fills the public SortedList tables before calling
 * Recal, and each table maps an old load number to a new one. Which table is used, or whether the
 * central number is written into the load, depends on the function code. Each Recal overload works
 * on one of two representations with the same rules, and returns the same object it was given, now
 * changed.
 */
using System;
using System.Collections.Generic;
namespace be.cyladex.nbtbase.forms
{
	public class FncSetRecalCulator
	{
		/// <summary>
		/// Central number that Recal writes into mCen/Centrale and into the high bits of some load
		/// values.
		/// </summary>
		private int mCentrale;

		/// <summary>
		/// Lookup tables from old to new load numbers. Each one is read by its own function codes
		/// in Recal and must be set before the first call. A null table, or a load number missing
		/// from it, throws and sends Recal to its catch branch.
		/// </summary>
		public SortedList<int, int> lmds;

		public SortedList<int, int> gmds;

		public SortedList<int, int> tlms;

		public SortedList<int, int> cons;

		public SortedList<int, int> fans;

		public SortedList<int, int> flags;

		public SortedList<int, int> ifs;

		public SortedList<int, int> mess;

		public SortedList<int, int> motfncs;

		public SortedList<int, int> pros;

		public SortedList<int, int> times;

		public SortedList<int, int> trans;

		public SortedList<int, int> steps;

		public SortedList<int, int> rgbs;

		public FncSetRecalCulator(int Cen)
		{
			mCentrale = Cen;
		}

		/// <summary>
		/// Changes fs in place and returns it. Codes that match no case come back unchanged. Any
		/// exception, such as a missing key, makes the method return a new empty FncSet instead of
		/// fs, and changes already made to fs are kept.
		/// </summary>
		public classes.FncSet Recal(classes.FncSet fs)
		{
			try
			{
				switch (fs.GetFnc())
				{
				case 8:
					fs.SetLd(lmds[fs.GetLd()]);
					break;
				case 10:
					fs.SetLd(gmds[fs.GetLd()]);
					fs.mCen = mCentrale;
					break;
				case 9:
					fs.SetLd(tlms[fs.GetLd()]);
					break;
				case 118:
					fs.SetLd(steps[fs.GetLd()]);
					break;
				case 60:
					fs.SetLd(cons[fs.GetLd()]);
					break;
				case 7:
					fs.SetLd(fans[fs.GetLd()]);
					break;
				case 15:
					fs.SetLd(flags[fs.GetLd()]);
					break;
				case 4:
					fs.SetLd(ifs[fs.GetLd()]);
					break;
				case 54:
					fs.SetLd(mess[fs.GetLd()]);
					break;
				case 51:
					// Keeps the low 12 bits and puts the central number above them. For example,
					// load 0x0234 with central 3 becomes 0x3234.
					fs.SetLd(fs.GetLd() & 0xFFF | (mCentrale << 12));
					fs.mCen = mCentrale;
					break;
				case 3:
					fs.SetLd(pros[fs.GetLd()]);
					break;
				case 12:
				case 5:
					fs.SetLd(times[fs.GetLd()]);
					break;
				case 11:
					fs.SetLd(trans[fs.GetLd()]);
					break;
				case 6:
				case 16:
					// Only this case checks for the key first, so a load missing from motfncs
					// stays as it is instead of failing the whole call.
					if (motfncs.ContainsKey(fs.GetLd()))
					{
						fs.SetLd(motfncs[fs.GetLd()]);
					}
					fs.mCen = mCentrale;
					break;
				case 1:
				case 2:
				case 18:
				case 19:
					fs.mCen = mCentrale;
					break;
				case 217:
					fs.mCen = mCentrale;
					break;
				case 66:
				case 31:
					fs.mCen = mCentrale;
					// Keeps the low 8 bits and puts the central number at bit 8. For example,
					// 0x0534 with central 2 becomes 0x0234.
					fs.SetLd(fs.GetLd() & 0xFF | (mCentrale << 8));
					break;
				case 20:
				case 28:
				case 65:
					fs.mCen = mCentrale;
					// Keeps only the low 8 bits but shifts the central number by 12, so bits 8 to
					// 11 are cleared. For example, 0x0A34 with central 2 becomes 0x2034.
					fs.SetLd((fs.GetLd() & 0xFF) | (mCentrale << 12));
					break;
				}
				return fs;
			}
			catch (Exception)
			{
				return new classes.FncSet();
			}
		}

		/// <summary>
		/// Applies the same mapping as the FncSet overload to Load and Centrale. The results are
		/// cast to short and byte, which keep only the low 16 and 8 bits.
		/// </summary>
		public classes.TTFncSet Recal(classes.TTFncSet fs)
		{
			try
			{
				switch (fs.mFnc)
				{
				case 8:
					fs.Load = (short)lmds[fs.Load];
					break;
				case 10:
					fs.Load = (short)gmds[fs.Load];
					fs.Centrale = (byte)mCentrale;
					break;
				case 9:
					fs.Load = (short)tlms[fs.Load];
					break;
				case 118:
					fs.Load = (short)steps[fs.Load];
					break;
				case 60:
					fs.Load = (short)cons[fs.Load];
					break;
				case 7:
					fs.Load = (short)fans[fs.Load];
					break;
				case 15:
					fs.Load = (short)flags[fs.Load];
					break;
				case 4:
					fs.Load = (short)ifs[fs.Load];
					break;
				case 54:
					fs.Load = (short)mess[fs.Load];
					break;
				case 51:
					fs.Load = (short)((fs.Load & 0xFFF) | (mCentrale << 12));
					fs.Centrale = (byte)mCentrale;
					break;
				case 3:
					fs.Load = (short)pros[fs.Load];
					break;
				case 12:
				case 5:
					fs.Load = (short)times[fs.Load];
					break;
				case 11:
					fs.Load = (short)trans[fs.Load];
					break;
				case 6:
				case 16:
					if (motfncs.ContainsKey(fs.Load))
					{
						fs.Load = (short)motfncs[fs.Load];
					}
					fs.Centrale = (byte)mCentrale;
					break;
				case 1:
				case 2:
				case 18:
				case 19:
					fs.Centrale = (byte)mCentrale;
					break;
				case 217:
					fs.Centrale = (byte)mCentrale;
					break;
				case 66:
				case 31:
					fs.Centrale = (byte)mCentrale;
					fs.Load = (short)((fs.Load & 0xFF) | (mCentrale << 8));
					break;
				case 20:
				case 28:
				case 65:
					fs.Centrale = (byte)mCentrale;
					fs.Load = (short)((fs.Load & 0xFF) | (mCentrale << 12));
					break;
				}
				return fs;
			}
			catch (Exception)
			{
				return new classes.TTFncSet();
			}
		}
	}
}
