/*
 * Describes one element placed on a page: its device address (central unit, function, load), its
 * level, option, action and data bytes, its layout and display settings, and the installation it
 * belongs to. Equality uses only that address plus the installation. This lets items for the same
 * device be matched in lists and keyed collections. GetChartAddress can take the address from the
 * item's value fields instead of its own address.
 */
using System;
using System.Drawing;
using be.cyladex.nbtbase.classes;
using System.Windows.Forms;
using be.cyladex.logger;

namespace Cyladex.SmartLogic
{
    public class Item
    {
        public int mTextLoc;
        public byte mFnc;
        public byte mAct;
        public byte[] mData;
        public short mLd;
        public int mLvl;
        public int mOpt;
        public int mIcon;
        public int Xpos;
        public int Ypos;
        public int mWidth;
        public int mHeight;
        public int mImgWidth;
        public int mImgHeight;
        public int mPageTarget;
        public String mTarget;
        public String mName;
        public String mImageName;
        public byte mCentrale;
        public String mUsername;
        public String mPasswoord;
        public int mVideoCodec;
        public bool mShowPopup;
        public bool mReadOnly;
        public bool mPwdProtect;
        public bool mDefaultOpen;
        public bool mScaleImage;
        public bool mShowImage;
        public bool mAllDefaultOpen;
        public Rectangle mDisplayRect;
        public Object mButton;
        public Object mLabel;
        public Installation mInstallation;
        /// <summary>
        /// Username, password, video codec and popup flag are not set here; they keep their
        /// defaults until assigned.
        /// </summary>
        public Item(byte cen, byte fnc, short ld, int lvl, int opt, byte act, byte[] data, int icon, string img,
            bool showpic, bool scalepic, int imgWidth, int imgHeight, int xp, int yp, int width, int height,
            string name, int text, bool defopen, Rectangle display, bool readOnly, bool pwdprotect,
            string target, int pagetarget, bool alldefopen, Installation inst)
        {
            mCentrale = cen;
            mFnc = fnc;
            mLd = ld;
            mLvl = lvl;
            mOpt = opt;
            mAct = act;
            mData = data;
            mIcon = icon;
            mImageName = img;
            mShowImage = showpic;
            mScaleImage = scalepic;
            mImgWidth = imgWidth;
            mImgHeight = imgHeight;
            Xpos = xp;
            Ypos = yp;
            mWidth = width;
            mHeight = height;
            mName = name;
            mTextLoc = text;
            mDefaultOpen = defopen;
            mAllDefaultOpen = alldefopen;
            mDisplayRect = display;
            mReadOnly = readOnly;
            mPwdProtect = pwdprotect;
            mTarget = target;
            mPageTarget = pagetarget;
            mInstallation = inst;
        }

        public override bool Equals(object obj)
        {
            if (obj is Item)
            {
                Item item = (Item)obj;
                // Level, option, action, data and layout are ignored. The other item's
                // mInstallation is dereferenced, so it must be set.
                if ((item.mFnc == mFnc) && (item.mLd == mLd) && (item.mCentrale == mCentrale) && item.mInstallation.Equals(mInstallation))
                {
                    return true;
                }
            }
            return false;
        }

        public override int GetHashCode()
        {
            // The hash comes from the address fields used by Equals, so equal items share a bucket.
            return GetTTAdres().GetHashCode();
        }

        public TTAdres GetTTAdres()
        {
            return new TTAdres(mCentrale, mFnc, mLd);
        }

        /// <summary>
        /// For function 0xd8 with action 0x70, the address comes from the item's values: central
        /// unit from mLvl, function from mOpt, and load from the first two data bytes as a
        /// big-endian value. mData therefore needs at least two bytes. Example: mData {0x12, 0x34}
        /// gives load 0x1234.
        /// </summary>
        public TTAdres GetChartAddress()
        {
            if ((mFnc == 0xd8) && (mAct == 0x70))
            {
                TTAdres res = new TTAdres((byte)mLvl, (byte)mOpt, (short)((mData[0] << 8) | mData[1]));
                // For function 0x14 only the low 12 bits of the load are kept, so 0x1234 becomes
                // 0x234.
                if (res.mFnc == 0x14)
                {
                    res.mNr = (short)(res.mNr & 0xfff);
                }
                return res;
            }
            return GetTTAdres();
        }
    }
}
