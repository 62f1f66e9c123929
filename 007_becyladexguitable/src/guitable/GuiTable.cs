/*
 * Top-level serializable editor table that holds the pages together with connection, screen-size,
 * fullscreen and audio settings. Clone gives a deep copy, and ConvertToDoipGuiTable builds the
 * runtime DoipGuiTable with every page converted along with its items.
 */
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace be.cyladex.guitable.guitable
{
    [Serializable]
    public class GuiTable
    {
        public List<Page> pages;

        public String mName = "";
        public String mPath = "";
        /// <summary>
        /// OptionalField lets data without this field load. Initializers do not run then, so
        /// mIPAddress is null, numbers are 0 and flags are false rather than the values shown.
        /// </summary>
        [OptionalField]
        public IPAddress mIPAddress;
        [OptionalField]
        public int mPortNr = 55958;
        public int mTarget; 
        [OptionalField]
        public bool mFullscreen = true;
        [OptionalField]
        public bool mSerialPort = false;
        [OptionalField]
        public int mWidth = 1024;
        [OptionalField]
        public int mHeight = 768;
        [OptionalField]
        public bool mAudio = true;

        public GuiTable()
        {
            pages = new List<Page>();
        }

        public override String ToString()
        {
            return this.mName;
        }

        /// <summary>
        /// Shows a wait cursor during the copy; DoEvents lets the cursor change appear before and
        /// after the work.
        /// </summary>
        public GuiTable Clone()
        {
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            bf.Serialize(ms, this);
            ms.Position = 0;
            GuiTable gui = (GuiTable)bf.Deserialize(ms);
            // The serialized copy's pages have no pictures because Page.mPic is NonSerialized, so
            // they are replaced by Page.Clone copies, which reattach them.
            gui.pages.Clear();
            foreach (Page p in this.pages)
            {
                gui.pages.Add(p.Clone());
            }
            Cursor.Current = Cursors.Default;
            Application.DoEvents();
            return gui;
        }

        public DoipGuiTable ConvertToDoipGuiTable()
        {
            DoipGuiTable dgt = new DoipGuiTable(1);
            dgt.mAudio = this.mAudio;
            dgt.mFullscreen = this.mFullscreen;
            // GuiDescription takes the height first, then the width.
            dgt.mGuiDescription = new GuiDescription(mHeight,mWidth);
            // Left at its default when no IP address is set.
            if (this.mIPAddress != null)
                dgt.mIPAddress = this.mIPAddress.ToString();
            dgt.SetName(this.mName);
            dgt.mPath = this.mPath;
            dgt.mPortNr = this.mPortNr;
            foreach(Page p in this.pages)
            {
                dgt.mPages.Add(p.ConvertToGuiPage(true));
            }
            return dgt;
        }
    }
}
