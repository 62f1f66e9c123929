using System;
using System.Collections.Generic;
using System.Windows.Forms;
using be.cyladex.cloud.Models;

namespace be.cyladex.nbtbase.forms.cloud
{
    /// <summary>
    /// Lets the user pick one of the cloud installations found for the project's central units.
    /// Result is OK only when OK closed the dialog with an installation selected; the choice is
    /// then in SelectedInstallationInfo.
    /// </summary>
    public partial class InstallationSelectionDialog : Form
    {
        public DialogResult Result { get; private set; } = DialogResult.Cancel;
        public InstallationInfo SelectedInstallationInfo { get; private set; }

        public InstallationSelectionDialog(List<InstallationInfo> installations)
        {
            InitializeComponent();
            foreach (var installation in installations)
            {
                // "D9" pads the ID to nine digits, as the connected installation is shown.
                var item = new ListViewItem(installation.Name) { Tag = installation };
                item.SubItems.Add(installation.InstallationId.ToString("D9"));
                lsvInstallations.Items.Add(item);
            }
            if (lsvInstallations.Items.Count > 0)
                lsvInstallations.Items[0].Selected = true;
        }

        private void lsvInstallations_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = lsvInstallations.SelectedItems.Count == 1;
        }

        private void lsvInstallations_DoubleClick(object sender, EventArgs e)
        {
            if (lsvInstallations.SelectedItems.Count == 1)
                btnOk.PerformClick();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            SelectedInstallationInfo = (InstallationInfo)lsvInstallations.SelectedItems[0].Tag;
            Result = DialogResult.OK;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
