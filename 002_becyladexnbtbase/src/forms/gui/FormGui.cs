/*
 * Edits a GUI table through one of two constructors: a new table for the active central unit with
 * the given TDS, or a clone of an existing one with its key in the project. Both call InitForm,
 * which loads name, size, connection and pages into the controls. The page buttons change
 * mGuiTabel.mPages directly, and each then calls fillPageList to rebuild the list box from it and
 * sets the selection, which refreshes the page controls. OK checks the name, the connection and
 * name uniqueness before writing size and connection back and storing the table.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;

namespace be.cyladex.nbtbase.forms.gui
{
    /// <summary>
    /// New or edit dialog of a classic GUI screen: name, screen size, the address the screen
    /// connects to and its pages. The form edits a clone; OK stores it in the project (added when
    /// new, replacing the screen at its index otherwise), Cancel leaves the project as it was.
    /// </summary>
    public partial class FormGui : Form
    {
        private readonly DoipGuiTable mGuiTabel;
        private readonly FormMain FrmMain;
        /// <summary>
        /// -1 marks a new table; any other value is the key OK uses to replace the entry in Guis.
        /// </summary>
        private readonly int mIndex = -1;
        private ResourceManager RsmGui;

        /// <summary>
        /// mIndex stays -1, so OK adds this table as a new GUI.
        /// </summary>
        public FormGui(FormMain parent, int tds)
        {
            FrmMain = parent;
            // Needs an active central unit; the new table carries its number.
            mGuiTabel = new DoipGuiTable(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
            mGuiTabel.TDS = tds;
            InitForm();
        }

        public FormGui(DoipGuiTable gt, FormMain parent, int index)
        {
            mGuiTabel = (DoipGuiTable)gt.Clone();
            FrmMain = parent;
            mIndex = index;
            InitForm();
            // Selecting page 0 fires lsbPages_SelectedIndexChanged, so the name box and buttons
            // reflect that page at once.
            if (lsbPages.Items.Count > 0)
                lsbPages.SelectedIndex = 0;
        }

        private void InitForm()
        {
            InitializeComponent();
            RsmGui = new ResourceManager("be.cyladex.resources.Resources.GuiRes", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);

            txbGuiName.Text = mGuiTabel.GetName();
            // NumericUpDown.Value throws outside Minimum..Maximum, so the stored size is clamped:
            // a width of 5000 shows as 4096, and OK writes 4096 back.
            nudWidth.Value = Math.Max(nudWidth.Minimum, Math.Min(nudWidth.Maximum, mGuiTabel.mGuiDescription.mWidth));
            nudHeight.Value = Math.Max(nudHeight.Minimum, Math.Min(nudHeight.Maximum, mGuiTabel.mGuiDescription.mHeight));

            var connectionSetting = mGuiTabel.GetIPInfo();
            // A new screen proposes the active central unit's address with the next port.
            if (mIndex == -1 && string.IsNullOrEmpty(connectionSetting.mHostName))
                connectionSetting = new GuiConnectionSetting(true, ProsoftWorkspaceContext.Current.ActiveCentralUnit.IpAdres, ProsoftWorkspaceContext.Current.ActiveCentralUnit.PortNr + 1);
            connectionSetter1.SetIPInfo(connectionSetting);

            // TDS 15111 holds a single page.
            grbGuiPages.Enabled = mGuiTabel.TDS != 15111 || mGuiTabel.mPages.Count == 0;
            fillPageList();
            // Called directly because nothing is selected yet; this disables the page buttons and
            // disables OK when the table has no pages.
            lsbPages_SelectedIndexChanged(this, EventArgs.Empty);
        }

        private void fillPageList()
        {
            lsbPages.Items.Clear();
            foreach (GuiPage gp in mGuiTabel.mPages)
                lsbPages.Items.Add(gp);
            // For TDS 15111 New turns off as soon as one page exists.
            btnNew.Enabled = mGuiTabel.TDS != 15111 || mGuiTabel.mPages.Count == 0;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // The number in the default name counts pages, so after a delete it can repeat an
            // existing page's name.
            GuiPage page = new GuiPage(RsmGui.GetString("PAGE") + " " + (mGuiTabel.mPages.Count + 1), mGuiTabel.GetNextPageIndex());
            page.mBackColor = Color.Black;
            mGuiTabel.mPages.Add(page);
            fillPageList();
            // Selecting the new page fills the name box, and SelectAll lets the user type straight
            // over the default name.
            lsbPages.SelectedItem = page;
            txbPageName.Focus();
            txbPageName.SelectAll();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            GuiPage page = lsbPages.SelectedItem as GuiPage;
            if (page == null)
                return;
            if (MessageBox.Show(string.Format(RsmGui.GetString("DELETE_PAGE"), page.mName), "CYLADEX " + FrmMain.RsmPro.GetString("Domotic_System"), MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                mGuiTabel.mPages.Remove(page);
                fillPageList();
            }
            // Runs whether or not the delete was confirmed, so the buttons match the current list
            // and selection.
            lsbPages_SelectedIndexChanged(sender, e);
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            MovePage(lsbPages.SelectedItem, mGuiTabel.mPages, true);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            MovePage(lsbPages.SelectedItem, mGuiTabel.mPages, false);
        }

        private void MovePage(object toMove, IList list, bool up)
        {
            int i = list.IndexOf(toMove);
            // A missing selection gives -1, and a page already at the top or bottom stays put.
            if (i < 0 || (up && i == 0) || (!up && i == list.Count - 1))
                return;
            list.RemoveAt(i);
            // Insert counts after the removal: moving B down in A,B,C removes at 1 giving A,C,
            // then inserts at 2 giving A,C,B.
            list.Insert(up ? i - 1 : i + 1, toMove);
            fillPageList();
            lsbPages.SelectedItem = toMove;
        }

        private void txbPageName_Leave(object sender, EventArgs e)
        {
            GuiPage page = lsbPages.SelectedItem as GuiPage;
            if (page == null)
                return;
            // A blank name is refused and the box falls back to the page's current name.
            if (txbPageName.Text.Trim().Equals(""))
                txbPageName.Text = page.mName;
            else
                page.mName = txbPageName.Text;
            // The list box shows each page through ToString, so it is refilled to show the new
            // name.
            fillPageList();
            lsbPages.SelectedItem = page;
        }

        private void lsbPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool selected = lsbPages.SelectedItem != null;
            txbPageName.Enabled = selected;
            txbPageName.Text = selected ? lsbPages.SelectedItem.ToString() : "";
            // Delete needs at least two pages, so deleting can never leave the table empty.
            btnDelete.Enabled = selected && lsbPages.Items.Count > 1;
            btnUp.Enabled = selected && lsbPages.SelectedIndex > 0;
            btnDown.Enabled = selected && lsbPages.SelectedIndex < lsbPages.Items.Count - 1;
            btnOK.Enabled = lsbPages.Items.Count > 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Moving focus first lets the Leave handler of the page name commit its text.
            btnOK.Focus();

            // A name that SetName refuses, or that is blank, only returns focus to the name box,
            // with no message.
            if (!mGuiTabel.SetName(txbGuiName.Text.Trim()) || mGuiTabel.GetName().Trim().Equals(""))
            {
                txbGuiName.Focus();
                return;
            }
            if (!connectionSetter1.HasValidIpInfo())
            {
                TTMessageBox.Show(RsmGui.GetString("msbText3"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Guis entries are matched by Address.mNr, so a new table can only clash with other
            // tables by name.
            foreach (DoipGuiTable d in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Values)
            {
                // The table's own entry is skipped, so keeping its own name is no duplicate.
                if (d.Address.mNr != mGuiTabel.Address.mNr && d.GetName() == mGuiTabel.GetName())
                {
                    TTMessageBox.Show(RsmGui.GetString("msbText12"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txbGuiName.Focus();
                    return;
                }
            }

            // Size and connection are written only after every check passes, while the name is
            // already set on the table by the first check.
            mGuiTabel.mGuiDescription.mWidth = (int)nudWidth.Value;
            mGuiTabel.mGuiDescription.mHeight = (int)nudHeight.Value;
            mGuiTabel.SetIpInfo(connectionSetter1.GetIPInfo());
            if (mIndex == -1)
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.AddGUI(mGuiTabel);
            else
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis[mIndex] = mGuiTabel;
            // Marks the project as changed in the main form.
            FrmMain.SetSaved(false);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
