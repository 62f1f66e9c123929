/*
 * Shows the clashing images so the user can choose how to merge them into the library, then
 * applies that choice to every entry on OK. The constructor shows one of two option groups
 * depending on icon import, fills the list with entry names and selects the first, which builds
 * the previews. OK calls AddImageToLibrary on each entry, with overwrite set by the chosen option.
 * Outside icon import, it also records each original name with its resulting name in
 * mOldToNewNames, for the caller to read after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace be.cyladex.guitable.guilibrary
{
    public partial class FormDuplicateImage : Form
    {
        /// <summary>
        /// Filled only for non-icon imports with keep file or keep both. Keys are the original
        /// names, and they are unique because the list merges entries by name.
        /// </summary>
        public SortedList<String,String> mOldToNewNames = new SortedList<string,string>() ;
        private Boolean mIconImport;
        private DuplicateGuiImageList mList;
        public FormDuplicateImage(DuplicateGuiImageList list,Boolean IconImport)
        {
            InitializeComponent();
            mIconImport = IconImport;

            if (mIconImport)     
                pnlOptionsNbt.Visible = false;
            else
                pnlOptionsImport.Visible = false;

            mList = list;
            List<String> listnames = mList.GetList();
            foreach (String name in listnames)
            {
                lsbNames.Items.Add(name);
            }
            // Selecting an item fires lsbNames_SelectedIndexChanged, which builds the first
            // previews. The list must hold at least one name, since setting index 0 on an empty
            // list box throws.
            lsbNames.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Cancel import and keep library match neither branch, so nothing is written and the
            // dialog just closes.
            if (mIconImport)
            {
                if (rdbRenameAndImport.Checked)
                {
                    foreach (DuplicateGuiImageInfo info in mList)
                    {
                        String TheSame = info.AddImageToLibrary(false, mIconImport);
                    }
                }
                else if (rdbImportAndOverwrite.Checked)
                {
                    foreach (DuplicateGuiImageInfo info in mList)
                    {
                        String TheSame = info.AddImageToLibrary(true, mIconImport);
                    }
                }
            }
            else
            {
                if (rdbKeepFile.Checked)
                {
                    foreach (DuplicateGuiImageInfo info in mList)
                    {
                        // Keep file overwrites the library image under the same name; keep both,
                        // below, stores the file under a numbered name instead.
                        String TheSame = info.AddImageToLibrary(true, mIconImport);
                        mOldToNewNames.Add(info.mName, TheSame);
                    }
                }
                else if (rdbKeepBoth.Checked)
                {
                    foreach (DuplicateGuiImageInfo info in mList)
                    {
                        String TheSame = info.AddImageToLibrary(false, mIconImport);
                        mOldToNewNames.Add(info.mName, TheSame);
                    }
                }
            }
            this.Close();
        }

        private void lsbNames_SelectedIndexChanged(object sender, EventArgs e)
        {            
            // The controls are copied out before clearing so each old preview can still be
            // disposed, since Clear only detaches them.
            Control[] oldPreviews = new Control[pnlBottom.Controls.Count];
            pnlBottom.Controls.CopyTo(oldPreviews, 0);
            pnlBottom.Controls.Clear();
            foreach (Control oldPreview in oldPreviews)
                oldPreview.Dispose();
            if (lsbNames.SelectedIndex == -1)
                return;
            // Motor and images are read by the list box index, which matches the entry order
            // because the names were added in list order.
            bool motor = mList.IsMotor(lsbNames.SelectedIndex);
            List<Image[]> images = mList.GetImages(lsbNames.SelectedIndex,mIconImport);
            if (motor)
            {
                // Each preview takes the file image (index 1 of a pair) first and the library
                // image (index 0) second, matching the control's file, library argument order.
                pnlBottom.Controls.Add(new UcDuplicateImage("Opening", images[0][1], images[0][0]));
                pnlBottom.Controls.Add(new UcDuplicateImage("Opened", images[1][1], images[1][0]));
                pnlBottom.Controls.Add(new UcDuplicateImage("Closing", images[2][1], images[2][0]));
                pnlBottom.Controls.Add(new UcDuplicateImage("Closed", images[3][1], images[3][0]));
            }
            else
            {
                pnlBottom.Controls.Add(new UcDuplicateImage("ON", images[0][1], images[0][0]));
                pnlBottom.Controls.Add(new UcDuplicateImage("OFF", images[1][1], images[1][0]));
            }

        }

  

    }


}
