using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.guitable.guitable;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Picks the image of a GUI item from the GUI icon library. The icons are shown with the
    /// 64 x 64 image list built in the same order as the library, and can be narrowed to the
    /// folder they were read from. Screens of TDS 15101 and 15102 cannot show animated icons, so
    /// those are left out for them. OK puts the chosen icon on the item.
    /// </summary>
    public partial class FormImage : Form
    {
        private const string AllFolders = "(all)";

        private readonly SortedList<string, GuiIcon> _icons;
        private readonly GuiButton _button;
        private readonly bool _showAnimated;

        public FormImage(SortedList<string, GuiIcon> icons, GuiButton button, ImageList images64, int tds)
        {
            _icons = icons;
            _button = button;
            _showAnimated = tds != 15101 && tds != 15102;

            InitializeComponent();
            lsvIcons.LargeImageList = images64;

            cmbFolder.Items.Add(AllFolders);
            foreach (var folder in icons.Keys.Select(FolderOf).Distinct().OrderBy(x => x))
                cmbFolder.Items.Add(folder);
            cmbFolder.SelectedIndex = 0;
        }

        private static string FolderOf(string path)
        {
            var parts = path.Split('\\', '/');
            return parts.Length > 1 ? parts[parts.Length - 2] : "";
        }

        private void FillIcons()
        {
            var folder = cmbFolder.SelectedItem as string;
            lsvIcons.BeginUpdate();
            lsvIcons.Items.Clear();
            for (int i = 0; i < _icons.Count; i++)
            {
                var icon = _icons.Values[i];
                if (icon.mAnimated && !_showAnimated)
                    continue;
                if (folder != AllFolders && FolderOf(_icons.Keys[i]) != folder)
                    continue;
                var item = new ListViewItem(icon.mName) { Tag = icon, ImageIndex = i };
                lsvIcons.Items.Add(item);
                if (icon.mName == _button.mName)
                    item.Selected = true;
            }
            lsvIcons.EndUpdate();
            if (lsvIcons.SelectedItems.Count > 0)
                lsvIcons.SelectedItems[0].EnsureVisible();
            btnOK.Enabled = lsvIcons.SelectedItems.Count == 1;
        }

        private void cmbFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillIcons();
        }

        private void lsvIcons_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = lsvIcons.SelectedItems.Count == 1;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lsvIcons.SelectedItems.Count != 1)
                return;
            // The item keeps its own icon category, as an icon dropped from the library does
            // (GuiButton(GuiIcon, int)): the page shows items by category, and the icon's folder
            // comes with the image.
            int icon = _button.mIcon;
            _button.SetImage((GuiIcon)lsvIcons.SelectedItems[0].Tag);
            _button.mIcon = icon;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void lsvIcons_DoubleClick(object sender, EventArgs e)
        {
            btnOK_Click(sender, e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
