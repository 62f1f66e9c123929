/*
 * Loads the integrator's installations once, when the form loads, sorted by name, and keeps them
 * in _installations. Every change to the search text rebuilds the list from that copy, so
 * filtering makes no cloud calls. Open needs exactly one selected row. It disables the form while
 * the installation is read in full and each of its central units is checked for a cloud
 * connection, then closes the dialog and passes the result to the main window. A failure at either
 * step only shows its message in the status label and leaves the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using be.cyladex.cloud.Interfaces;
using be.cyladex.cloud.Models;

namespace be.cyladex.nbtbase.forms.cloud
{
    /// <summary>
    /// Lists the cloud installations of the logged-in system integrator. Opening one closes this
    /// dialog and hands the installation to the main window's remote connection, with the numbers
    /// of its central units that the cloud reports connected.
    /// </summary>
    public partial class FormInstallationsOfIntegrator : Form
    {
        private readonly ICloudServices _cloudService;
        private readonly FormMain _main;
        /// <summary>
        /// Starts empty, so a failed load still fills an empty list. A successful load replaces it
        /// with a new sorted list.
        /// </summary>
        private List<InstallationInfo> _installations = new List<InstallationInfo>();

        public FormInstallationsOfIntegrator(ICloudServices cloudService, FormMain main)
        {
            _cloudService = cloudService;
            _main = main;
            InitializeComponent();
            be.cyladex.nbtbase.classes.ScreenPlacement.KeepOnScreen(this);
        }

        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lblStatus.Text = "Loading installations...";
            try
            {
                // If this throws, _installations keeps its previous value, and FillList below
                // still runs beside the error message.
                _installations = (await _cloudService.GetSystemIntegratorInstallationsAsync()).OrderBy(x => x.Name).ToList();
                lblStatus.Text = "";
            }
            catch (Exception ex)
            {
                lblStatus.Text = ex.Message;
            }
            FillList();
        }

        private void FillList()
        {
            lsvInstallations.BeginUpdate();
            lsvInstallations.Items.Clear();
            var filter = txbFilter.Text.Trim();
            // An empty trimmed filter shows all rows. Otherwise the name must contain the filter,
            // ignoring case. A null name counts as "". Example: " hall " is trimmed to "hall" and
            // matches "Sports Hall".
            foreach (var installation in _installations.Where(x => filter.Length == 0 || (x.Name ?? "").IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                var item = new ListViewItem(installation.Name) { Tag = installation };
                item.SubItems.Add((installation.CentralUnits?.Count ?? 0).ToString());
                lsvInstallations.Items.Add(item);
            }
            lsvInstallations.EndUpdate();
            // Rebuilding the items leaves no row selected, so Open waits for a new selection.
            btnOpen.Enabled = false;
        }

        private void txbFilter_TextChanged(object sender, EventArgs e)
        {
            FillList();
        }

        private void lsvInstallations_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnOpen.Enabled = lsvInstallations.SelectedItems.Count == 1;
        }

        private async void btnOpen_Click(object sender, EventArgs e)
        {
            // Needed because a double-click calls this method directly, whatever the button's
            // state.
            if (lsvInstallations.SelectedItems.Count != 1)
                return;
            var installation = (InstallationInfo)lsvInstallations.SelectedItems[0].Tag;

            Enabled = false;
            Cursor = Cursors.WaitCursor;
            List<int> validCentralUnits;
            try
            {
                validCentralUnits = await GetConnectedCentralUnits(installation);
            }
            catch (Exception ex)
            {
                lblStatus.Text = ex.Message;
                // The finally block still runs before this return, so the form is enabled again
                // for a retry or Cancel.
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
                Enabled = true;
            }

            Close();
            _main.ShowRemoteConnectionForm(installation, validCentralUnits);
        }

        /// <summary>
        /// The full installation is read again, since the list may not carry its central units.
        /// </summary>
        private async Task<List<int>> GetConnectedCentralUnits(InstallationInfo installation)
        {
            var full = await _cloudService.GetInstallationAsync(installation.InstallationId);
            // The listed central units are kept unless the full read returns a list. The new list
            // is written into the object held by the row's Tag.
            if (full?.CentralUnits != null)
                installation.CentralUnits = full.CentralUnits;

            var valid = new List<int>();
            foreach (var cu in installation.CentralUnits ?? new List<CentralUnitInfo>())
            {
                // Units are checked one at a time. Only the IdInProsoft of connected units is
                // returned, and an installation without units gives an empty list.
                if (await _cloudService.IsCentralUnitConnectedToCloudAsync(cu.CentralUnitId))
                    valid.Add(cu.IdInProsoft);
            }
            return valid;
        }

        private void lsvInstallations_DoubleClick(object sender, EventArgs e)
        {
            btnOpen_Click(sender, e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
