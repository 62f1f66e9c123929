using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using be.cyladex.oledtable.oledtable;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Imported OLED icons have the names of icons in the library. The list shows each clash with
    /// the library's and the file's on image; mResult tells the choice: KEEP_LIBRARY (also when
    /// the dialog is closed), KEEP_FILE or KEEP_BOTH.
    /// </summary>
    public partial class FormReplaceOLEDIcons : Form
    {
        public const int KEEP_LIBRARY = 0;
        public const int KEEP_FILE = 1;
        public const int KEEP_BOTH = 2;

        public int mResult = KEEP_LIBRARY;

        public FormReplaceOLEDIcons(SortedList<string, OLEDIcon> duplicates)
        {
            InitializeComponent();
            foreach (var duplicate in duplicates)
            {
                OLEDIcon library;
                OLEDLibrary.mOledIcons.TryGetValue(duplicate.Key, out library);
                int row = dgvIcons.Rows.Add(duplicate.Key, Thumbnail(library?.mOnImage), Thumbnail(duplicate.Value.mOnImage));
                dgvIcons.Rows[row].Height = 36;
            }
        }

        private static Image Thumbnail(Image image)
        {
            return image ?? new Bitmap(1, 1);
        }

        private void btnKeepLibrary_Click(object sender, EventArgs e)
        {
            mResult = KEEP_LIBRARY;
            Close();
        }

        private void btnKeepFile_Click(object sender, EventArgs e)
        {
            mResult = KEEP_FILE;
            Close();
        }

        private void btnKeepBoth_Click(object sender, EventArgs e)
        {
            mResult = KEEP_BOTH;
            Close();
        }
    }
}
