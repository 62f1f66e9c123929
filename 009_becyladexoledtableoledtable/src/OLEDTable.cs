/*
 * Models the button tables of an OLED display: a table of four pages, each holding eight buttons
 * in a grid of two columns by four rows (vertical) or four columns by two rows (horizontal). Two
 * neighbouring buttons can be merged: the first holds COUPLE_RIGHT or COUPLE_BELOW and its partner
 * COUPLE_SLAVE. A change of orientation passes from the table to every page, which reorders its
 * buttons and swaps the two merge kinds so each merge keeps its partner. Clone makes deep copies,
 * and getTableForTransmit builds from such a copy a six-page table with fixed alarm and sensor
 * settings pages.
 */
using System;

namespace be.cyladex.oledtable.oledtable
{
	/// <summary>
	/// Button index order follows mVertical: vertical means index = row * 2 + column, horizontal
	/// means index = row * 4 + column.
	/// </summary>
	public class OLEDPage : ICloneable
	{
		public string mName;

		public int Key { get; set; }

		public int Type { get; set; }

		/// <summary>
		/// New pages start vertical; only setVertical changes this flag.
		/// </summary>
		private bool mVertical = true;

		/// <summary>
		/// Always eight entries; the coupling checks read neighbours at offsets of +1, +2 or +4.
		/// </summary>
		public OLEDButton[] mButtons = new OLEDButton[8];

		public OLEDPage()
		{
			for(int i = 0 ; i < 8; i ++)
			{
				mButtons[i] = new OLEDButton();
			}
		}

		/// <summary>
		/// The table uses this to give each page a Key equal to its position.
		/// </summary>
		internal OLEDPage(int k)
			: this()
		{
			Key = k;
		}

		public bool getVertical()
		{
			return mVertical;
		}

		public void setVertical(bool vert)
		{
			if (vert == mVertical)
			{
				return;
			}
			// The buttons go into a new array so that none is overwritten before it is read. Going
			// to horizontal, the left column 0, 2, 4, 6 becomes the top row 0 to 3 and the right
			// column becomes the bottom row; for example, old 2 (row 1, column 0) lands at 1 (row
			// 0, column 1). The else branch is the inverse map.
			OLEDButton[] butt = new OLEDButton[8];
			if (mVertical)
			{
				butt[0] = mButtons[0];
				butt[1] = mButtons[2];
				butt[2] = mButtons[4];
				butt[3] = mButtons[6];
				butt[4] = mButtons[1];
				butt[5] = mButtons[3];
				butt[6] = mButtons[5];
				butt[7] = mButtons[7];
			}
			else
			{
				butt[0] = mButtons[0];
				butt[1] = mButtons[4];
				butt[2] = mButtons[1];
				butt[3] = mButtons[5];
				butt[4] = mButtons[2];
				butt[5] = mButtons[6];
				butt[6] = mButtons[3];
				butt[7] = mButtons[7];
			}

			// After a transpose, a right neighbour becomes a lower neighbour and the other way
			// round, so the two coupling kinds swap. COUPLE_SLAVE and COUPLE_NONE are left as
			// they are.
			for (int i = 0; i < 8; i++)
			{
				switch (butt[i].IsCoupled)
				{
					case OLEDButton.COUPLE_RIGHT:
						butt[i].IsCoupled = OLEDButton.COUPLE_BELOW;
						break;
					case OLEDButton.COUPLE_BELOW:
						butt[i].IsCoupled = OLEDButton.COUPLE_RIGHT;
						break;
				}
				// Keeps each button's own orientation flag in step with the page.
				butt[i].mVertical = vert;
			}
			mVertical = vert;
			mButtons = butt;
		}

		/// <summary>
		/// vertical should match the page's own orientation, because the edge checks below rely on
		/// it. A button that is already COUPLE_RIGHT reports true.
		/// </summary>
		public bool CanCoupleRight(int button, bool vertical)
		{
			switch (mButtons[button].IsCoupled)
			{
				case OLEDButton.COUPLE_BELOW:
					return false;
				case OLEDButton.COUPLE_SLAVE:
					return false;
				case OLEDButton.COUPLE_RIGHT:
					return true;
				default:
					// These checks exclude edge buttons: odd indices form the right column in
					// vertical layout, and 3 and 7 end the rows in horizontal layout. They also
					// keep button + 1 within 0 to 7.
					if(vertical && (button %2 != 0))
					{
						return false;
					}
					else if(!vertical)
					{
						if(button == 3 || button == 7)
						{
							return false;
						}
					}
					// The neighbour must be free; a neighbour that already starts a merge or is a
					// slave blocks it.
					if (mButtons[button + 1].IsCoupled == OLEDButton.COUPLE_NONE) return true;
					return false;
			}

		}

		/// <summary>
		/// Mirrors CanCoupleRight for the button underneath: a button already COUPLE_BELOW reports
		/// true, and button must be 0 to 7.
		/// </summary>
		public bool CanCoupleBelow(int button, bool vertical)
		{
			switch (mButtons[button].IsCoupled)
			{
				case OLEDButton.COUPLE_BELOW:
					return true;
				case OLEDButton.COUPLE_SLAVE:
					return false;
				case OLEDButton.COUPLE_RIGHT:
					return false;
				default:
					// The bottom row (6 and 7 vertically, 4 to 7 horizontally) has nothing below
					// it. The partner sits at +2 or +4; for example, horizontal 1 pairs with 5.
					if (vertical)
					{
						if(button > 5)
						{
							return false;
						}
						if (mButtons[button + 2].IsCoupled == OLEDButton.COUPLE_NONE) return true;
					}
					else
					{
						if(button > 3)
						{
							return false;
						}
						if (mButtons[button + 4].IsCoupled == OLEDButton.COUPLE_NONE) return true;
					}
					return false;
			}
		}

		/// <summary>
		/// Every button is cloned, so edits to the copy's buttons do not reach this page.
		/// </summary>
		public Object Clone()
		{
			OLEDPage p = new OLEDPage();
			p.Key = Key;
			p.mVertical = mVertical;
			p.mName = string.Copy(mName);
			p.Type = Type;
			for(int i = 0 ; i < 8; i ++)
			{
				p.mButtons[i] = (OLEDButton) mButtons[i].Clone();
			}
			return p;
		}
	}

	/// <summary>
	/// Its pages start with Key equal to their index, 0 to 3.
	/// </summary>
	public class OLEDTable : ICloneable
	{
		/// <summary>
		/// Kinds of page kept in OLEDPage.Type. A normal page is type 0, as this table gives its
		/// first and extra page; no file numbers the others, so they take values no page of this
		/// table uses (1 to 4 are its sensor, audio, alarm and sensor settings pages).
		/// </summary>
		public static class OLEDPageType
		{
			public const int Normal = 0;
			public const int Weather = 5;
			public const int InputDevice = 6;
			public const int Motion = 7;
			public const int Preset = 8;
		}

        public int InterfaceBusAddressHashCode { get; set; }

		private bool mVertical = true;

		/// <summary>
		/// This holds four pages, except in tables returned by getTableForTransmit, which hold six.
		/// </summary>
		public OLEDPage[] mPages = new OLEDPage[4];
		
		public OLEDTable()
		{
			for(int i = 0 ; i < 4; i ++)
			{
				mPages[i] = new OLEDPage(i);
			}
            // Page names come from the resource set on every construction, Clone included.
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("be.cyladex.resources.Resources.InputDefForm", typeof(resources.Resources.ProsoftNames).Assembly);

            mPages[0].mName = rm.GetString("FirstPage");
            mPages[0].Type = 0;
            mPages[1].mName = rm.GetString("SensorPage");
            mPages[1].Type = 1;
            mPages[2].mName = rm.GetString("AudioPage");
            mPages[2].Type = 2;
            mPages[3].mName = rm.GetString("ExtraPage");
            mPages[3].Type = 0;

        }

        public bool getVertical()
		{
			return mVertical;
		}

		/// <summary>
		/// Each page transposes its own buttons before the table flag follows.
		/// </summary>
		public void setVertical(bool vert)
		{
			if (vert == mVertical)
			{
				return;
			}
			for (int i = 0; i < 4; i++)
			{
				mPages[i].setVertical(vert);
			}
			mVertical = vert;
		}

		public OLEDButton getButton(int nr)
		{
			// Flat numbering across pages; for example, nr 19 gives page 2, button 3.
			int k = nr /8;
			return mPages[k].mButtons[nr % 8];
		}

		public OLEDButton getCoupledButton(int page, int index)
		{
			int bInD = index;
			try
			{
			switch (mPages[page].mButtons[index].IsCoupled)
			{
				case OLEDButton.COUPLE_NONE:
					return null;
				case OLEDButton.COUPLE_RIGHT:
					bInD = index + 1;
					break;
				case OLEDButton.COUPLE_BELOW:
					// The offset follows the table's orientation, not the page's; the two agree
					// when orientation is changed through setVertical here.
					if (mVertical)
					{
						bInD = index + 2;
					}
					else
					{
						bInD = index + 4;
					}
					break;
				case OLEDButton.COUPLE_SLAVE:
					return null;
			}
			// bInD is still index only when the coupling value matched no case.
			if (bInD != index)
			{
				return mPages[page].mButtons[bInD];
			}
			}
			catch(Exception)
			{
			}
			// Reached for unmatched values, and also when page, index or the partner lies outside
			// the arrays, since the catch swallows that exception.
			return null;
		}

		public Object Clone()
		{
			// The constructor builds four fresh pages that are replaced below; only four pages are
			// copied, so a clone of a transmit table drops its alarm and settings pages.
			OLEDTable t = new OLEDTable();
			t.mVertical = mVertical;
			for(int i = 0 ; i < 4; i++)
			{
				t.mPages[i] = (OLEDPage) mPages[i].Clone();
			}
            t.InterfaceBusAddressHashCode = InterfaceBusAddressHashCode;
			return t;
		}

		public void CheckTable()
		{
			for (int j = 0; j < mPages.Length; j++)
			{
				OLEDPage pg = mPages[j];
				for (int i = 0; i < pg.mButtons.Length; i++)
				{
					OLEDButton ob = pg.mButtons[i];
					// A name that is not a key of OLEDLibrary.mOledIcons is cleared, while null
					// and empty names are left as they are.
					if ((ob.ImageName != null) && ob.ImageName != "" && !oledtable.OLEDLibrary.mOledIcons.ContainsKey(ob.ImageName))
					{
						ob.ImageName = "";
					}
				}
			}
		}

		public OLEDTable getTableForTransmit()
		{
			System.Resources.ResourceManager rm = new System.Resources.ResourceManager("be.cyladex.resources.Resources.InputDefForm", typeof(resources.Resources.ProsoftNames).Assembly);
			
            // The work is done on a clone, so this table stays unchanged.
            OLEDTable t = (OLEDTable) Clone();
			// The two extra slots are filled below with Keys 4 and 5, matching their positions.
			OLEDPage[] newpages = new OLEDPage[t.mPages.Length + 2];
			for (int i = 0; i < t.mPages.Length; i++)
			{
				newpages[i] = t.mPages[i];
			}
			t.mPages = newpages;
			if (t.mVertical)
			{
				// Vertical alarm page: row 0 is 0 and 1 merged with the alarm icon, row 1 is 2 and
				// 3 merged, row 2 holds Snooze and Clear, and row 3 stays empty.
				OLEDPage pAlarm = new OLEDPage(4);
				pAlarm.Type = 3;
				pAlarm.mName = rm.GetString("AlarmPage");
                pAlarm.mButtons[0].ImageName = "mess_alarm_icon";
                pAlarm.mButtons[0].IsCoupled = OLEDButton.COUPLE_RIGHT;
                // A merge start is paired with a COUPLE_SLAVE on its partner. Right merges use
                // the same end marker.
                pAlarm.mButtons[1].IsCoupled = OLEDButton.COUPLE_SLAVE;
                pAlarm.mButtons[2].IsCoupled = OLEDButton.COUPLE_RIGHT;
				pAlarm.mButtons[3].IsCoupled = OLEDButton.COUPLE_SLAVE;
				pAlarm.mButtons[4].ImageName = "sleep01";
				pAlarm.mButtons[4].mText.Add(rm.GetString("Snooze"));
				pAlarm.mButtons[5].ImageName = "ok01";
				pAlarm.mButtons[5].mText.Add(rm.GetString("Clear"));
				t.mPages[4] = pAlarm;
				OLEDPage pSensSetting = new OLEDPage(5);
				pSensSetting.Type = 4;
				pSensSetting.mName = rm.GetString("SensSettingPage");
				t.mPages[5] = pSensSetting;
				// Rows 0 to 2 are each a right-merged pair carrying one arrow per half, and row 3
				// holds Zone and OK.
				pSensSetting.mButtons[0].ArrowName = "LeftRight-left";
				pSensSetting.mButtons[1].ArrowName = "LeftRight-right";
				pSensSetting.mButtons[2].ArrowName = "UpDown-down";
				pSensSetting.mButtons[3].ArrowName = "UpDown-up";
				pSensSetting.mButtons[4].ArrowName = "UpDown-down";
				pSensSetting.mButtons[5].ArrowName = "UpDown-up";
				pSensSetting.mButtons[0].IsCoupled = OLEDButton.COUPLE_RIGHT;
				pSensSetting.mButtons[1].IsCoupled = OLEDButton.COUPLE_SLAVE;
				pSensSetting.mButtons[2].IsCoupled = OLEDButton.COUPLE_RIGHT;
				pSensSetting.mButtons[3].IsCoupled = OLEDButton.COUPLE_SLAVE;
				pSensSetting.mButtons[4].IsCoupled = OLEDButton.COUPLE_RIGHT;
				pSensSetting.mButtons[5].IsCoupled = OLEDButton.COUPLE_SLAVE;
				pSensSetting.mButtons[6].ImageName = "RoomSelection";
				pSensSetting.mButtons[6].mText.Add(rm.GetString("Zone"));
				pSensSetting.mButtons[7].ImageName = "ok01";
				pSensSetting.mButtons[7].mText.Add(rm.GetString("OK"));
			}
			else
			{
				OLEDPage pAlarm = new OLEDPage(4);
				pAlarm.mName = rm.GetString("AlarmPage");
				// The page is turned horizontal before any coupling is set, because the transpose
				// would otherwise swap the RIGHT and BELOW values and move the buttons just set.
				pAlarm.setVertical(false);
				pAlarm.Type = 3;
				// Horizontal alarm page: 0 is merged down with 4 and holds the icon, 1 to 2 and 5
				// to 6 are right pairs with mParam1 113 and 112, and 3 (Snooze) sits above 7
				// (Clear).
				pAlarm.mButtons[0].IsCoupled = OLEDButton.COUPLE_BELOW;
                pAlarm.mButtons[0].ImageName = "mess_alarm_icon";
                pAlarm.mButtons[4].IsCoupled = OLEDButton.COUPLE_SLAVE;
				pAlarm.mButtons[1].IsCoupled = OLEDButton.COUPLE_RIGHT;
				pAlarm.mButtons[1].mParam1 = 113;
				pAlarm.mButtons[2].IsCoupled = OLEDButton.COUPLE_SLAVE;
				pAlarm.mButtons[5].IsCoupled = OLEDButton.COUPLE_RIGHT;
				pAlarm.mButtons[5].mParam1 = 112;
				pAlarm.mButtons[6].IsCoupled = OLEDButton.COUPLE_SLAVE;
				pAlarm.mButtons[3].ImageName = "sleep01";
				pAlarm.mButtons[3].mText.Add(rm.GetString("Snooze"));
				pAlarm.mButtons[7].ImageName = "ok01";
				pAlarm.mButtons[7].mText.Add(rm.GetString("Clear"));
				t.mPages[4] = pAlarm;

				OLEDPage pSensSetting = new OLEDPage(5);
				pSensSetting.Type = 4;
				pSensSetting.mName = rm.GetString("SensSettingPage");
				pSensSetting.setVertical(false);
				t.mPages[5] = pSensSetting;
				// Columns 0 to 2 are each merged top to bottom, with an up arrow above a down
				// arrow; 3 holds OK and 7 holds Zone.
				pSensSetting.mButtons[0].ArrowName = "UpDown-up";
				pSensSetting.mButtons[1].ArrowName = "UpDown-up";
				pSensSetting.mButtons[2].ArrowName = "UpDown-up";
				pSensSetting.mButtons[4].ArrowName = "UpDown-down";
				pSensSetting.mButtons[5].ArrowName = "UpDown-down";
				pSensSetting.mButtons[6].ArrowName = "UpDown-down";
				pSensSetting.mButtons[0].IsCoupled = OLEDButton.COUPLE_BELOW;
				pSensSetting.mButtons[1].IsCoupled = OLEDButton.COUPLE_BELOW;
				pSensSetting.mButtons[2].IsCoupled = OLEDButton.COUPLE_BELOW;
				pSensSetting.mButtons[4].IsCoupled = OLEDButton.COUPLE_SLAVE;
				pSensSetting.mButtons[5].IsCoupled = OLEDButton.COUPLE_SLAVE;
				pSensSetting.mButtons[6].IsCoupled = OLEDButton.COUPLE_SLAVE;
				pSensSetting.mButtons[3].ImageName = "ok01";
				pSensSetting.mButtons[3].mText.Add(rm.GetString("OK"));
				pSensSetting.mButtons[7].ImageName = "RoomSelection";
				pSensSetting.mButtons[7].mText.Add(rm.GetString("Zone"));
			}
                        
            return t;
		}

		public byte GetPageIndexForKey(byte key)
		{
			// This is a linear search that returns a position in mPages; in a transmit table, key
			// 5 gives 5. When no page matches, it returns 0, which is the same as the first page.
			for(byte i = 0; i < mPages.Length; i++)
			{
				if((mPages[i].Key == key))
				{
					return i;
				}
			}
			return 0;
		}
	}
}
