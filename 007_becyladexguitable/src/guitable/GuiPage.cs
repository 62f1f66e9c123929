/*
 * Runtime page that holds GuiButtons and finds them by the TTAdres from their function sets. Every
 * lookup goes through GetItemForAdres, which returns the first match. Setters ignore addresses
 * that have no item, and getters return false or 0 for them. An index of 0 means unassigned;
 * SetIndex fills it only once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.guitable.guitable
{
    public class GuiPage
    {
        public string mName = "";
        public bool mVisible = true;

        public int mRoomSection = 0;
        private Image mPic;
        public string mImageExt;
        public Color mBackColor;
        public List<GuiButton> mItems;
        /// <summary>
        /// 0 means no index yet; GetIndex reports that as -1.
        /// </summary>
        private int mIndex;

        public bool mManual = false;

        public GuiPage(string name, Image pic, int index)
            : this(name, index)
        {
            this.mPic = pic;
        }

        public GuiPage(string name, int index)
            : this(index)
        {
            this.mName = name;
        }

        public GuiPage(int roomNr)
        {
            this.mIndex = roomNr;
            mItems = new List<GuiButton>();
            mBackColor = Color.White;
        }

        /// <summary>
        /// Buttons are copied with GuiButton.Clone, but the picture reference mPic is shared with
        /// the original.
        /// </summary>
        public GuiPage Clone()
        {
            GuiPage gp = new GuiPage(this.mName, this.mPic, this.mIndex);
            gp.mImageExt = this.mImageExt;
            gp.mRoomSection = this.mRoomSection;
            gp.mBackColor = this.mBackColor;
            foreach (GuiButton gi in this.mItems)
            {
                gp.mItems.Add(gi.Clone());
            }
            gp.mManual = this.mManual;
            gp.mVisible = this.mVisible;
            return gp;
        }

        public override string ToString()
        {
            return this.mName;
        }

        public int GetIndex()
        {
            if (mIndex == 0)
            {
                return -1;
            }
            return mIndex;
        }

        /// <summary>
        /// Ignored once a positive index is set, so the first assignment wins.
        /// </summary>
        internal void SetIndex(int index)
        {
            if (mIndex > 0) return;
            mIndex = index;           
        }

        public void SetImage(String filename)
        {
            try
            {
                if (!File.Exists(filename))
                {
                    mImageExt = "";
                    mPic = null;
                    return;
                }

                // Image.FromFile keeps the file locked, so the picture is copied into a new Bitmap
                // and the original is disposed to release the file.
                Image img = Image.FromFile(filename);
                mPic = new Bitmap(img);
                img.Dispose();
                // Takes the whole extension, including the dot, or an empty string if there is none.
                String ext = Path.GetExtension(filename);
                mImageExt = ext;
            }
            catch (Exception)
            {
                mImageExt = "";
                mPic = null;
            }
        }

        public Image GetImage()
        {
            return mPic;
        }

        public String GetImageExt()
        {
            return mImageExt;
        }

        internal List<TTAdres> GetItems()
        {
            List<TTAdres> lst = new List<TTAdres>();
            foreach(GuiButton gi in this.mItems)
            {
                // Each address is built from the button's Centrale, function and Load values, one
                // entry per button, duplicates included.
                lst.Add(new TTAdres(gi.mFncSet.Centrale, gi.mFncSet.mFnc, gi.mFncSet.Load));
            }
            return lst;
        }

        internal void RemoveItem(TTAdres adr)
        {
            GuiButton gi = GetItemForAdres(adr);
            if (gi == null) return;
            mItems.Remove(gi);
        }

        internal ushort GetVisibleItemCount()
        {
            ushort cnt = 0;
            foreach(GuiButton gi in mItems)
            {
                if (gi.IsVisible()) cnt++;
            }
            return cnt;
        }

        /// <summary>
        /// Returns true when no item exists for the address.
        /// </summary>
        internal bool CheckScreenIconFor(TTAdres adr, int icon)
        {
            GuiButton gi = GetItemForAdres(adr);
            if (gi == null) return true; //scherm bestaat nog niet
            return gi.CheckScreenIconValid(icon);
        }

        /// <summary>
        /// Returns (false, null) when no item matches. Otherwise it sets the item's category as a
        /// side effect and returns the icon check together with the button.
        /// </summary>
        internal Tuple<bool, object> HasItemForIcon(TTAdres adres, int icon, int category)
        {
            GuiButton gi = this.GetItemForAdres(adres);
            if (gi == null) return new Tuple<bool, object>(false, null);
            gi.Category = category;
            return new Tuple<bool,object>( gi.CheckIconIs(icon),gi);
        }

        /// <summary>
        /// Adds without checking for an existing item at the same address; RemoveDuplicates removes
        /// any such duplicates.
        /// </summary>
        internal GuiButton AddItemForScreenIcon(TTAdres adres, int icon, int category)
        {
            GuiButton gi = new GuiButton(adres,icon);
            gi.Category = category;
            mItems.Add(gi);
            return gi;
        }

        private GuiButton GetItemForAdres(TTAdres adr)
        {
            foreach (GuiButton gi in mItems)
            {
                if (gi.mFncSet.GetSourceAdres().Equals(adr)) return gi;
            }
            return null;
        }

        internal bool GetItemVisible(TTAdres adr)
        {
            GuiButton gb = GetItemForAdres(adr);
            if (gb == null) return false;
            return gb.IsVisible();
        }

        internal int GetItemScreenIcon(TTAdres adr)
        {
            GuiButton gi = GetItemForAdres(adr);
            if (gi == null) return 0;
            return gi.mIcon;
        }

        internal bool GetItemReadOnly(TTAdres adr)
        {
            GuiButton gi = GetItemForAdres(adr);
            if (gi == null) return false;
            return gi.mReadOnly;
        }
        internal bool GetItemProtect(TTAdres adr)
        {
            GuiButton gi = GetItemForAdres(adr);
            if (gi == null) return false;
            return (gi.GetProtectionID() != 0);
        }

        /// <summary>
        /// Moves the item to just after the index-th other item with the same icon; index 0 puts it
        /// at the very front. Example: [A(5), B(7), C(5)] and index 2 inserts after C. An index
        /// larger than the count, or a negative one, appends it.
        /// </summary>
        internal void SetItemVisibleAtIndex(TTAdres adr, bool visible, int index)
        {
            GuiButton gi = GetItemForAdres(adr);
            if(gi != null)
            {
                mItems.Remove(gi);
                int i;
                for (i = 0; i < mItems.Count; i++)
                {
                    if (index == 0) break;
                    if (mItems[i].mIcon == gi.mIcon) index--;
                }
                mItems.Insert(i,gi);
                gi.mVisible = visible;
            }
        }

        /// <summary>
        /// Protection is stored as ID 1 or 0; GetItemProtect treats any nonzero ID as protected.
        /// </summary>
        internal void SetItemProtect(TTAdres adr, bool protect)
        {
            GuiButton gi = GetItemForAdres(adr);
            if(gi != null)
            {
                if (protect)
                {
                    gi.SetProtectionID(1);
                }
                else
                {
                    gi.SetProtectionID(0);
                }
            }
        }

        internal void SetItemReadOnly(TTAdres adr, bool ro)
        {
            GuiButton gi = GetItemForAdres(adr);
            if (gi != null)
            {
                gi.mReadOnly = ro;
            }
        }

        /// <summary>
        /// Keeps the first button for each source address, using TTAdres equality through
        /// List.Contains; the later ones are removed.
        /// </summary>
        internal void RemoveDuplicates()
        {
            List<TTAdres> lst = new List<TTAdres>();
            for(int i=0; i< mItems.Count; i++)
            {
                if (!lst.Contains(mItems[i].mFncSet.GetSourceAdres()))
                {
                    lst.Add(mItems[i].mFncSet.GetSourceAdres());
                }
                else
                {
                    //remove
                    mItems.RemoveAt(i);
                    // Steps back so the element that shifted into slot i is checked too.
                    i--;
                }
            }
        }
    }
}
