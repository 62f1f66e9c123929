/*
 * Editor-side serializable page of GuiItems with a name, background colour, picture and index. The
 * picture is NonSerialized, so Clone copies it again after the serialization round trip. Both
 * SetImage overloads make a separate image by serializing a Bitmap and reading it back.
 * ConvertToGuiPage builds a runtime GuiPage, with or without its buttons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.guitable.guitable
{
    [Serializable]
    public class Page
    {
        /// <summary>
        /// Not stored, so a deserialized page has no picture until SetImage is called.
        /// </summary>
        [NonSerialized]
        private Image mPic;
        public string mName;
        public Color mBackColor;
        public List<GuiItem> items;

        /// <summary>
        /// Data without this field loads with 0, which GetIndex reports as -1.
        /// </summary>
        [OptionalField]
        private int mIndex;

        /// <summary>
        /// Serialized although private; it holds the extension from the last file loaded by
        /// SetImage(String).
        /// </summary>
        string mImageExt;

        public Page(string name, Image pic, int index)
        {
            this.mIndex = index;
            this.mName = name;
            this.mPic = pic;
            items = new List<GuiItem>();
            this.mBackColor = Color.White;
        }

        public Page(string name, int index)
        {
            this.mIndex = index;
            this.mName = name;
            this.mPic = null;
            items = new List<GuiItem>();
            this.mBackColor = Color.White;
        }

        public Page Clone()
        {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            bf.Serialize(ms, this);

            ms.Position = 0;
            Page p = (Page)bf.Deserialize(ms);
            // When mPic is null, the Bitmap constructor inside SetImage throws; that is caught and
            // the copy's picture stays null.
            p.SetImage(this.mPic);
            return p;
        }

        public override string ToString()
        {
            return this.mName;
        }

        public int GetIndex()
        {
            try
            {
                if (mIndex == 0)
                {
                    return -1;
                }
                return mIndex;
            }
            catch (Exception) { return -1; }
        }

        /// <summary>
        /// new Bitmap(filename) keeps the file locked, so the round-trip copy is kept and the
        /// loaded bitmap is disposed. Any failure clears both the picture and the extension.
        /// </summary>
        public void SetImage(String filename)
        {
            Image img = null;
            try
            {
                img = new Bitmap(filename);
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                MemoryStream ms = new MemoryStream();
                bf.Serialize(ms, img);
                ms.Position = 0;
                this.mPic = (Image)bf.Deserialize(ms);
                // Takes the whole extension, including the dot, or an empty string if there is none.
                String ext = Path.GetExtension(filename);
                img.Dispose();
                img = null;
                this.mImageExt = ext;
            }
            catch (Exception)
            {
                if (img != null)
                {
                    img.Dispose();
                    img = null;
                }
                mImageExt = "";
                mPic = null;
            }
        }

        /// <summary>
        /// Unlike the file overload, this leaves mImageExt unchanged, including when it fails.
        /// </summary>
        public void SetImage(Image img)
        {
            Image img1 = null;
            try
            {
                img1 = new Bitmap(img);
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                MemoryStream ms = new MemoryStream();
                bf.Serialize(ms, img1);
                ms.Position = 0;
                this.mPic = (Image)bf.Deserialize(ms);
                img1.Dispose();
                img1 = null;
            }
            catch (Exception)
            {
                if (img1 != null)
                {
                    img1.Dispose();
                    img1 = null;
                }
                mPic = null;
            }
        }

        public Image GetImage()
        {
            return mPic;
        }

        public String GetImageExt()
        {
            return this.mImageExt;
        }

        /// <summary>
        /// With DoItems false, the page has no buttons; GuiItem uses that form for page targets.
        /// </summary>
        internal GuiPage ConvertToGuiPage(bool DoItems)
        {
            GuiPage gp = new GuiPage(this.mName,this.mPic, this.mIndex);
            gp.mImageExt = this.mImageExt;
            gp.mBackColor = this.mBackColor;
            if(DoItems)
            {
                foreach(GuiItem gi in this.items)
                {
                    gp.mItems.Add(gi.ConvertToGuiButton());
                }
            }
            return gp;
        }
    }
}
