/*
 * Describes one page: its name, source, background colour and key, the items and cameras placed on
 * it, and whether it is a video door phone page. HasItems tells whether any item was added.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Cyladex.SmartLogic
{
    public class TTPage
    {
        public string mName;
        public string mSrc;
        public Color mBackColor;
        public int mKey;
        public List<Item> mItems = new List<Item>();
        public List<Camera> mCams = new List<Camera>();
        public bool mIsVideoDoorPhonePage;

        public TTPage(string name, string src, Color c, int key)
        {
            mName = name;
            mSrc = src;
            mBackColor = c;
            mKey = key;
        }

        internal bool HasItems()
        {
            if(mItems.Count > 0)
            {
                return true;
            }
            return false;
        }
    }
}
