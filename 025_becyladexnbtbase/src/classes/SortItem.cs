/*
 * Holds one selectable item (function, load, room, icon, a cen value and a display name) and turns
 * it into a TTAdres. Every public constructor routes to the private one. Room and icon are set to
 * 0 when not given, and the name to an empty string.
 */
using System;

namespace be.cyladex.nbtbase.classes
{
	public class SortItem
	{
		#region "Enums Consts & Others"
		private int mFnc;
		private int mLd;
		private int mRoom;
		private int mIcon;
		public int mCen;
		private string mName;
		#endregion
		#region "Constructors"
		public SortItem(int fnc, int ld, int room, int icon, int cen) : this(fnc, ld, cen, "", room, icon) { }

		public SortItem(int fnc, int ld, int cen) : this(fnc, ld, cen, "", 0, 0) { }

		public SortItem(int fnc, int ld, string name, int cen) : this(fnc, ld, cen, name, 0, 0) { }

		private SortItem(int fnc, int ld, int cen, string name, int room, int icon)
		{
			this.mFnc = fnc;
			this.mLd = ld;
			this.mRoom = room;
			this.mIcon = icon;
			this.mName = name;
			this.mCen = cen;
		}
		#endregion
		#region "Methods"

		public int GetFnc()
		{
			return this.mFnc;
		}

		public int GetLd()
		{
			return this.mLd;
		}

		public int GetRoom()
		{
			return this.mRoom;
		}

		public int GetIcon()
		{
			return this.mIcon;
		}

		// Sort keys of the function selector's lists: the kind of load is its icon, the floor its
		// room and the channel its load number.
		public int Type
		{
			get { return this.mIcon; }
		}

		public int GetFloor()
		{
			return this.mRoom;
		}

		public int GetChannel()
		{
			return this.mLd;
		}

		public override string ToString()
		{
			return this.mName;
		}

		/// <summary>
		/// Sets the name only while it is null, empty or whitespace, so the first non-blank name
		/// sticks and later calls are ignored.
		/// </summary>
		public void SetNaam(string n)
		{
			if ((this.mName == null) || (this.mName.Trim().Equals("")))
			{
				this.mName = n;
			}
		}

		public void SetLd(int ld)
		{
			this.mLd = ld;
		}

		/// <summary>
		/// Only the low byte of the function is compared: 253 is sent as 216 and 216 as 30, and all
		/// others pass through. Cen and load are narrowed to byte and short.
		/// </summary>
		public TTAdres GetAdres()
		{
			if ((byte)this.mFnc == 253)
			{
				return new TTAdres((byte)mCen, 216, (short)this.mLd);
			}
			else if ((byte)this.mFnc == 216)
			{
				return new TTAdres((byte)mCen, 30, (short)this.mLd);
			}
			else
			{
				return new TTAdres((byte)mCen, (byte)this.mFnc, (short)this.mLd);
			}
		}
		#endregion
	}
}
