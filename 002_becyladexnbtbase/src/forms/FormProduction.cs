using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using be.cyladex.communication;
using be.cyladex.communication.Interfaces;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.prosoft.Classes;
using be.cyladex.prosoft.forms;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Production programming: the open project is written to one new central unit after the
    /// other. Each round searches the network, binds the chosen unit to the project's central
    /// unit (address and credentials, as a search on the transmit dialog does), connects, and
    /// transmits the tables with the upgrades ticked. Every round is logged with the unit's serial
    /// number and its result.
    /// </summary>
    public partial class FormProduction : Form
    {
        private readonly FormMain FrmMain;
        private bool _busy;

        public FormProduction(FormMain frmMain)
        {
            FrmMain = frmMain;
            InitializeComponent();

            foreach (var cu in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Values.OrderBy(x => x.Nr))
                cmbCentralUnit.Items.Add(new CentralUnitItem(cu));
            if (cmbCentralUnit.Items.Count > 0)
                cmbCentralUnit.SelectedIndex = 0;
            btnProgram.Enabled = cmbCentralUnit.Items.Count > 0;
        }

        private TransmitArtifacts SelectedArtifacts()
        {
            var artifacts = TransmitArtifacts.DoipConfig;
            if (chkApplication.Checked) artifacts |= TransmitArtifacts.Application;
            if (chkFirmware.Checked) artifacts |= TransmitArtifacts.Firmware;
            if (chkTunnel.Checked) artifacts |= TransmitArtifacts.Tunnel;
            return artifacts;
        }

        private async void btnProgram_Click(object sender, EventArgs e)
        {
            if (!(cmbCentralUnit.SelectedItem is CentralUnitItem item))
                return;
            var cu = item.CentralUnit;

            CUDiscoveryResult found;
            using (var discovery = new CUDiscovery())
            {
                FormSearchCU form = discovery.startDiscovery(cu.TdsType.ToString());
                if (form.ShowDialog(this) != DialogResult.OK || !(form.cuList.SelectedItem is CUDiscoveryResult result))
                    return;
                found = result;
            }

            SetBusy(true);
            try
            {
                await Program(cu, found);
                Log(found.SerialNumber, "OK");
            }
            catch (Exception ex)
            {
                // A connect that gave up carries its attempts; the last one says why.
                Log(found.SerialNumber, ((ex as AggregateException)?.InnerExceptions.LastOrDefault() ?? ex).Message);
            }
            finally
            {
                SetBusy(false);
            }
        }

        private async Task Program(CentralUnit cu, CUDiscoveryResult found)
        {
            var workspace = ProsoftWorkspaceContext.Current;
            var connection = workspace.GetCentralConnectionServices().First(x => x.CentralUnit.Nr == cu.Nr);

            lblState.Text = "Connecting to " + found.Ip;
            await connection.StopAsync();
            cu.IpAdres = found.Model.IpAddress;
            cu.User = found.Model.ProsoftUser;
            cu.Password = found.Model.ProsoftPW;
            // A unit that does not answer ends the round after three attempts, as in FormRemoteConnection.
            await workspace.Connect(cu.Nr, new Progress<CommunicationState>(x => { if (_busy) lblState.Text = x.GetResourceString(workspace.TranslationResourceService); }), new KeyValuePair<string, object>("maximumRetries", 3));

            var progress = new Progress<TransmitReport>(x => { if (_busy) lblState.Text = x.TransmitPart.GetResourceString(workspace.TranslationResourceService); });
            var backup = workspace.WriteBackupAsync(found.SerialNumber);
            await workspace.TransmitToCentralUnit(connection, SelectedArtifacts(), progress, workspace.DoipTableManager.DoipTable.GlbVar.nameKl, backup);
        }

        private void Log(string serialNumber, string result)
        {
            lsvLog.Items.Insert(0, new ListViewItem(new[] { DateTime.Now.ToString("HH:mm:ss"), serialNumber, result }));
        }

        private void SetBusy(bool busy)
        {
            _busy = busy;
            btnProgram.Enabled = !busy;
            btnClose.Enabled = !busy;
            grbSettings.Enabled = !busy;
            Cursor = busy ? Cursors.WaitCursor : Cursors.Default;
            // Progress is posted and can arrive late: once the round is over it is dropped.
            if (!busy)
                lblState.Text = "";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A unit being programmed cannot be left half way.
            e.Cancel = _busy;
            base.OnFormClosing(e);
        }

        private class CentralUnitItem
        {
            public CentralUnit CentralUnit { get; }

            public CentralUnitItem(CentralUnit cu)
            {
                CentralUnit = cu;
            }

            public override string ToString()
            {
                return ((char)(CentralUnit.Nr + 64)) + ": " + CentralUnit.Name;
            }
        }
    }
}
