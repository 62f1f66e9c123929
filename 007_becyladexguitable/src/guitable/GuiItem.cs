/*
 * Holds one editor button: its function settings, icon, text position, page target, display
 * rectangle and picture. The item is built either from a GuiIcon or from function and load values.
 * GetObjectData and the protected serialization constructor define what is stored, and the
 * constructor reloads the icon picture from its path. Clone copies the item by running a
 * BinaryFormatter round trip through both of them. ConvertToGuiButton turns the mFnc code and
 * mFncSet into a runtime GuiButton with a matching TTFncSet action.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Permissions;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase;

namespace be.cyladex.guitable.guitable
{
    /// <summary>
    /// Only the values written in GetObjectData survive serialization; other Button state comes
    /// back at its defaults, apart from the flat style, transparent back colour and hand cursor
    /// that the serialization constructor sets again.
    /// </summary>
    [Serializable]
    public class GuiItem : Button, ISerializable
    {
        public FncSet mFncSet;
        public int mIcon;
        public int mTextLoc;
        public bool mReadOnly = false;

        private GuiIcon mGuiIcon;

        public Label mLabel;

        private bool mShowImage = true;
        public Page mPageTarget;
        private bool mScaleImage = true;

        /// <summary>
        /// ConvertToGuiButton uses mFncSet directly only when this is 1001; 216, 1002, 1003, 1005
        /// and 1010 select other actions, and any other code gives an empty TTFncSet.
        /// </summary>
        public int mFnc = 1001;
        public string mTarget = "";
        public bool mDefaultOpen;
        /// <summary>
        /// Passed unchanged to GuiButton.SetDisplayRect during conversion; starts as 320 by 240 at
        /// the origin.
        /// </summary>
        public Rectangle mDispRect = new Rectangle(0, 0, 320, 240);
        public bool mPwProtect;

        public string mFullName;

        /// <summary>
        /// When the icon is flagged as a motor, the function set is switched to function 6.
        /// </summary>
        public GuiItem(GuiIcon gi, int icon)
        {
            Image img = gi.mImage;
            mFncSet = new FncSet();
            if (gi.mMotor == true)
            {
                mFncSet.SetFnc(6);
            }
            this.mIcon = icon;
            this.mTextLoc = 0;
            this.Text = "";
            // The size must be set before SetImage, because with scaling on the bitmap is
            // resampled to this.Size; the button starts at the icon's own size.
            this.Size = img.Size;
            this.SetImage(gi);
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BackColor = Color.Transparent;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        /// <summary>
        /// This constructor assigns no GuiIcon, so mGuiIcon stays null until SetImage(GuiIcon) is
        /// called.
        /// </summary>
        public GuiItem(int fnc, int ld, int icon, string name, string fullName)
        {
            mFncSet = new FncSet(fnc, ld);
            this.mIcon = icon;
            this.mTextLoc = 0;
            this.mFullName = fullName;
            this.Text = name;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BackColor = Color.Transparent;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        /// <summary>
        /// Does nothing while images are hidden. With scaling on, the button is resized to its
        /// current Image, and the exception thrown when Image is null is swallowed.
        /// </summary>
        public void SetScale(bool scaleImage)
        {
            if (mShowImage == false) return;
            mScaleImage = scaleImage;
            if (mScaleImage)
            {
                try
                {
                    this.Size = this.Image.Size;
                }
                catch (System.Exception) { }
            }
        }

        public bool GetScale()
        {
            return mScaleImage;
        }

        /// <summary>
        /// Showing again restores the icon's original, unscaled image rather than a copy resized to
        /// the button.
        /// </summary>
        public void SetShowImage(bool show)
        {
            mShowImage = show;
            if (!mShowImage)
            {
                this.Image = null;
            }
            else
            {
                this.Image = mGuiIcon.mImage;
            }
        }

        public bool GetShowImage()
        {
            return mShowImage;
        }

        /// <summary>
        /// Keeps a new GuiIcon built from gi's fields instead of gi itself; the same Image
        /// reference is passed to that constructor.
        /// </summary>
        public void SetImage(GuiIcon gi)
        {
            mGuiIcon = new GuiIcon(gi.mPath, gi.mName, gi.mImage, gi.mIcon, gi.mCyladex, gi.mMotor, gi.mAnimated);
            Image img = gi.mImage;
            if (mScaleImage)
            {
                // Resamples the source to the current button size, so the button size must already
                // be correct.
                this.Image = new Bitmap(img, this.Size);
            }
            else
            {
                this.Image = img;
            }
        }

        /// <summary>
        /// Resamples the stored icon image to x by y; any failure, such as a zero size, is
        /// swallowed and the current image is kept.
        /// </summary>
        public void SetImage(int x, int y)
        {
            try
            {
                Size s = new Size(x, y);
                this.Image = new Bitmap(mGuiIcon.mImage, s);
            }
            catch (System.Exception) { }
        }

        public void SetImage()
        {
            this.SetImage(mGuiIcon);
        }

        public void ResetImage()
        {
            this.Image = mGuiIcon.mImage;
        }

        public GuiIcon GetGuiIcon()
        {
            return mGuiIcon;
        }

        public override string ToString()
        {
            return base.Text;
        }

        /// <summary>
        /// Clears the target, page target, function set and read-only flag, so values set for the
        /// previous function do not carry over.
        /// </summary>
        public void SetFnc(int fnc)
        {
            this.mFnc = fnc;
            this.mTarget = "";
            this.mPageTarget = null;
            this.mFncSet = new FncSet();
            this.mReadOnly = false;
        }

        /// <summary>
        /// The copy is not a direct field copy: its picture is reloaded from the icon path in the
        /// serialization constructor, and its label is a new Label.
        /// </summary>
        public GuiItem Clone()
        {
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            bf.Serialize(ms, this);
            ms.Position = 0;
            GuiItem gi = (GuiItem)bf.Deserialize(ms);
            return gi;
        }

        /// <summary>
        /// Key names must match those written in GetObjectData; a missing key makes the
        /// SerializationInfo getters throw.
        /// </summary>
        protected GuiItem(SerializationInfo info, StreamingContext context)
        {
            this.mFncSet = (FncSet)info.GetValue("fncset", typeof(FncSet));
            this.mIcon = info.GetInt32("icon");
            this.mTextLoc = info.GetInt32("textloc");
            this.Left = info.GetInt32("xpos");
            this.Top = info.GetInt32("ypos");
            this.Width = info.GetInt32("width");
            this.Height = info.GetInt32("height");
            this.Text = info.GetString("text");
            this.mFullName = info.GetString("fullname");
            this.mScaleImage = info.GetBoolean("scale");
            this.mShowImage = info.GetBoolean("showimg");
            this.mReadOnly = info.GetBoolean("readonly");
            this.mTarget = info.GetString("target");
            this.mFnc = info.GetInt32("fnc");
            this.mPwProtect = info.GetBoolean("pwdprotect");
            this.mDefaultOpen = info.GetBoolean("defopen");
            this.mDispRect = (Rectangle)info.GetValue("disprect", typeof(Rectangle));
            this.mPageTarget = (Page)info.GetValue("pagetarget", typeof(Page));
            this.mGuiIcon = (GuiIcon)info.GetValue("image", typeof(GuiIcon));

            // Dropped so that the picture comes only from the path reload below.
            this.mGuiIcon.mImage = null;

            this.mLabel = new Label();
            this.mLabel.Location = (Point)info.GetValue("label", typeof(Point));
            this.mLabel.Text = this.Text;
            this.mLabel.BackColor = Color.Transparent;

            //abuse substring to release mot from cyladex part
            String fName = mGuiIcon.mPath;
            String mot = mGuiIcon.mPath;
            // Example: path C:\a\mods\icon.png gives dir \icon.png and moddir \mods, so newPath is
            // \mods\icon.png, rooted on the current drive. If that file is missing, the full
            // stored path is used; a path with fewer than two backslashes makes Substring throw.
            String dir = mot.Substring(mot.LastIndexOf('\\'));
            mot = mot.Substring(0, mot.LastIndexOf('\\'));
            String moddir = mot.Substring(mot.LastIndexOf('\\'));
            mot = mot.Substring(0, mot.LastIndexOf('\\'));
            String newPath = "";
            newPath += moddir + dir;
            if (!System.IO.File.Exists(newPath)) newPath = fName;
            mGuiIcon.SetImage(newPath);

            // Null when the reload found no image; then this.Image is left unset.
            Bitmap bm = (Bitmap)mGuiIcon.mImage;

            if (bm != null)
            {
                // With no argument, MakeTransparent treats the colour of the lower-left pixel as
                // transparent.
                bm.MakeTransparent();
                if (mShowImage)
                {
                    Size s = new Size(info.GetInt32("imgwidth"), info.GetInt32("imgheight"));

                    // GetObjectData writes 0 when there was no image, so a zero dimension falls
                    // back to 32.
                    if (s.Width == 0) s.Width = 32;
                    if (s.Height == 0) s.Height = 32;
                    this.Image = new Bitmap(bm, s);
                }
                else this.Image = null;

            }

            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BackColor = Color.Transparent;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("fncset", this.mFncSet);
            info.AddValue("icon", this.mIcon);
            info.AddValue("textloc", this.mTextLoc);
            info.AddValue("xpos", this.Left);
            info.AddValue("ypos", this.Top);
            info.AddValue("width", this.Width);
            info.AddValue("height", this.Height);
            info.AddValue("text", this.Text);
            info.AddValue("fullname", this.mFullName);
            info.AddValue("scale", this.mScaleImage);
            info.AddValue("image", this.mGuiIcon);
            info.AddValue("showimg", this.mShowImage);
            info.AddValue("readonly", this.mReadOnly);
            info.AddValue("defopen", this.mDefaultOpen);
            info.AddValue("pwdprotect", this.mPwProtect);
            info.AddValue("disprect", this.mDispRect);
            // mLabel is never assigned by the public constructors, so the catch writes the origin
            // instead.
            try
            {
                info.AddValue("label", this.mLabel.Location);
            }
            catch (System.NullReferenceException)
            {
                info.AddValue("label", new Point());
            }
            // Image is null while images are hidden, and the reader turns the stored 0 by 0 into
            // 32 by 32.
            try
            {
                info.AddValue("imgwidth", this.Image.Width);
                info.AddValue("imgheight", this.Image.Height);
            }
            catch (System.NullReferenceException)
            {
                info.AddValue("imgwidth", 0);
                info.AddValue("imgheight", 0);
            }

            info.AddValue("target", this.mTarget);
            info.AddValue("pagetarget", this.mPageTarget);

            info.AddValue("fnc", this.mFnc);
        }

        internal GuiButton ConvertToGuiButton()
        {
            GuiButton gi;
            if (mFnc == 1001)
            {
                // Function, load and mCen are cast to byte, short and byte, so values outside
                // those ranges are truncated.
                TTFncSet ts = new TTFncSet(
                    (byte)(this.mFncSet.GetFnc())
                    , (short)(this.mFncSet.GetLd())
                    , (byte)this.mFncSet.mCen
                    , Actions.ACTION_NONE
                    , 255
                    , 0
                    );
                gi = new GuiButton(ts, this.mIcon, this.mGuiIcon.mMotor,this.mGuiIcon.mName);
            }
            else
            {
                TTFncSet ts;
                byte[] mLds;
                // Splits the load into high and low bytes, for example 0x1234 gives {0x12, 0x34};
                // only case 1010 uses it.
                mLds = new byte[] {
                    (byte)((this.mFncSet.GetLd() & 0xFF00)>>8),
                    (byte)(this.mFncSet.GetLd() & 0x00FF)
                    };

                switch (mFnc)
                {
                    // Needs mPageTarget to be set. GetIndex returns -1 for an unassigned page,
                    // which the byte cast turns into 255.
                    case 216:
                    case 1002:
                        ts = new TTFncSet(
                        216
                        , 0
                        , 0
                        , Actions.ACTION_GOTO_PAGE_DEFAULT
                        , 8
                        , (byte)(this.mPageTarget.ConvertToGuiPage(false).GetIndex()));
                    break;
                    case 1003:
                        ts = new TTFncSet(
                        216
                        , 0
                        , 0
                        , Actions.ACTION_GOTO_PREV_PAGE
                        , 0
                        , 0);
                    break;
                    case 1004:
                     // 1004 and every unlisted code produce an empty TTFncSet.
                     default:
                        ts = new TTFncSet();
                    break;
                    case 1005:
                        ts = new TTFncSet(
                        216
                        , 0
                        , 0
                        , Actions.ACTION_GOTO_MAIN_PAGE
                        , 0
                        , 0);
                    break;
                    case 1010:
                        ts = new TTFncSet(
                        216
                        , 0
                        , 0
                        , Actions.ACTION_GENERIC_FUNCTION
                        , (byte)this.mFncSet.mCen
                        , (byte)this.mFncSet.GetFnc()
                        , mLds);
                    break;
                }

                gi = new GuiButton(ts, this.mIcon, this.mGuiIcon.mMotor,this.mGuiIcon.mName);
            }
            gi.Size = this.Size;
            gi.ButtonText = this.Text;
            gi.Location = this.Location;
            gi.mDisplayName = this.mFullName;
            // The page target is converted without its items.
            if (mPageTarget != null)
                gi.mPageTarget = mPageTarget.ConvertToGuiPage(false);
            gi.mTextLoc = this.mTextLoc;
            gi.mReadOnly = this.mReadOnly;
            gi.mLabel = this.mLabel;
            gi.mTarget = this.mTarget;
            gi.mShowImage = this.mShowImage;
            gi.mScaleImage = this.mScaleImage;
            gi.mDefaultOpen = this.mDefaultOpen;
            gi.SetDisplayRect(this.mDispRect);

            // Gives the button its own bitmap at the same size, instead of sharing this.Image.
            if (this.Image != null)
            {
                Size s = new Size(this.Image.Width, this.Image.Height);
                gi.Image = new Bitmap(this.Image, s);
            }

            gi.RefreshImage();

            return gi;
        }
    }
}
