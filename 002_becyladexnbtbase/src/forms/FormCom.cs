using be.cyladex.communication.Interfaces;
using be.cyladex.connection;
using be.cyladex.connection.Interfaces;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Exceptions;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.WorkspaceContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Transmit or receive dialog: one ConnectionDisplay per central unit of the project. Transmit
    /// sends to every unit the artifacts ticked on its display; receive loads the table of the
    /// first unit, in unit order, that delivers one. With autoStart the transmit starts as soon
    /// as the dialog is shown and the dialog closes when every unit succeeded.
    /// </summary>
    public partial class FormCom : Form
    {
        private readonly bool _transmit;
        private readonly bool _autoStart;
        private readonly List<ConnectionDisplay> _displays = new List<ConnectionDisplay>();
        private bool _busy;

        public FormMain FrmMain { get; }

        public FormCom(FormMain frmMain) : this(frmMain, true, false)
        {
        }

        public FormCom(Form parent, bool transmit, bool autoStart)
        {
            FrmMain = parent as FormMain;
            _transmit = transmit;
            _autoStart = autoStart;

            InitializeComponent();

            Text = transmit ? "Transmit" : "Receive";
            btnStart.Text = transmit ? "Transmit" : "Receive";

            var workspace = ProsoftWorkspaceContext.Current;
            foreach (var connection in workspace.GetCentralConnectionServices().OrderBy(x => x.CentralUnit.Nr))
            {
                var display = new ConnectionDisplay(workspace.DoipTableManager, connection, this, transmit, workspace.TranslationResourceService)
                {
                    Dock = DockStyle.Top
                };
                _displays.Add(display);
            }
            // Docked to the top, the last added lies highest, so unit A is added last.
            for (int i = _displays.Count - 1; i >= 0; i--)
                pnlConnections.Controls.Add(_displays[i]);

            btnStart.Enabled = _displays.Count > 0;
        }

        protected override async void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (_autoStart && _transmit)
            {
                if (await TransmiteFile())
                    Close();
            }
        }

        /// <summary>
        /// Transmits to every unit whose display has artifacts ticked, one after the other, with a
        /// backup of the project written first for each. Returns true when all of them succeeded.
        /// </summary>
        public async Task<bool> TransmiteFile()
        {
            if (_busy)
                return false;

            var workspace = ProsoftWorkspaceContext.Current;
            var selected = _displays.Select(x => new { Display = x, Artifacts = x.GetSelectedTransmitArtifacts() })
                .Where(x => x.Artifacts != TransmitArtifacts.None)
                .ToList();
            if (selected.Count == 0)
            {
                lblResult.Text = "Nothing selected to transmit.";
                return false;
            }

            var failures = new List<string>();
            SetBusy(true);
            try
            {
                foreach (var item in selected)
                {
                    var display = item.Display;
                    var connection = display.Connection;
                    display.ReserveStatusLabel();
                    // Reports are posted and may arrive after the label is released: those are dropped.
                    var done = false;
                    try
                    {
                        var progress = new Progress<TransmitReport>(x => { if (!done) display.SetlblStatusText(x.TransmitPart.GetResourceString(workspace.TranslationResourceService)); });
                        var backup = workspace.WriteBackupAsync(connection.CentralUnit.SerialNumber);
                        await workspace.TransmitToCentralUnit(connection, item.Artifacts, progress, workspace.DoipTableManager.DoipTable.GlbVar.nameKl, backup);
                    }
                    catch (TransmitException ex)
                    {
                        failures.Add(UnitName(connection) + ": " + ex.Message + OpenSteps(ex.Report));
                    }
                    catch (Exception ex)
                    {
                        failures.Add(UnitName(connection) + ": " + ex.Message);
                    }
                    finally
                    {
                        done = true;
                        display.ReleaseStatusLabel();
                    }
                }
            }
            finally
            {
                SetBusy(false);
            }

            ShowResult(failures);
            return failures.Count == 0;
        }

        /// <summary>
        /// Asks each unit in turn for its table; the first one received replaces the project.
        /// </summary>
        private async Task<bool> ReceiveFile()
        {
            var workspace = ProsoftWorkspaceContext.Current;
            var failures = new List<string>();
            SetBusy(true);
            try
            {
                foreach (var display in _displays)
                {
                    var connection = display.Connection;
                    // A unit that is not connecting or connected cannot be read: its status says why.
                    if (connection.ConnectionStatus < ConnectionStatus.CONNECTING)
                    {
                        failures.Add(UnitName(connection) + ": " + connection.ConnectionStatus.GetResourceString(workspace.TranslationResourceService));
                        continue;
                    }
                    display.ReserveStatusLabel();
                    var done = false;
                    try
                    {
                        var progress = new Progress<ReceiveReport>(x => { if (!done) display.SetlblStatusText(x.ReceivePart.GetResourceString(workspace.TranslationResourceService)); });
                        var table = await workspace.RecieveFromCentralUnit(connection, progress);
                        if (table != null)
                        {
                            workspace.SetNewDoipTable(table);
                            failures.Clear();
                            return true;
                        }
                    }
                    catch (Exception ex)
                    {
                        failures.Add(UnitName(connection) + ": " + ex.Message);
                    }
                    finally
                    {
                        done = true;
                        display.ReleaseStatusLabel();
                    }
                }
                return false;
            }
            finally
            {
                SetBusy(false);
                ShowResult(failures);
            }
        }

        private static string UnitName(ICentraleConnectionManager connection)
        {
            return ((char)(connection.CentralUnit.Nr + 64)).ToString() + " " + connection.CentralUnit.Name;
        }

        /// <summary>
        /// The steps of the report still at IGNORED were asked for but not finished.
        /// </summary>
        private static string OpenSteps(ComErrorReport report)
        {
            if (report == null)
                return "";
            var open = typeof(ComErrorReport).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.PropertyType == typeof(int) && (int)p.GetValue(report) == Constants.IGNORED)
                .Select(p => p.Name)
                .ToList();
            return open.Count == 0 ? "" : " (" + string.Join(", ", open) + ")";
        }

        private void ShowResult(List<string> failures)
        {
            if (failures.Count == 0)
            {
                lblResult.Text = _transmit ? "Transmit completed." : "Receive completed.";
                return;
            }
            lblResult.Text = _transmit ? "Transmit failed." : "Receive failed.";
            MessageBox.Show(this, string.Join(Environment.NewLine, failures), "CYLADEX " + FrmMain?.RsmPro.GetString("Domotic_System"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void SetBusy(bool busy)
        {
            _busy = busy;
            btnStart.Enabled = !busy && _displays.Count > 0;
            btnClose.Enabled = !busy;
            Cursor = busy ? Cursors.WaitCursor : Cursors.Default;
            foreach (var display in _displays)
                display.SetEnabled(!busy, !busy);
        }

        private async void btnStart_Click(object sender, EventArgs e)
        {
            if (_transmit)
                await TransmiteFile();
            else if (await ReceiveFile())
                Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A running transmit or receive cannot be left half way.
            if (_busy)
            {
                e.Cancel = true;
                return;
            }
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            foreach (var display in _displays)
                display.LeaveForm();
            base.OnFormClosed(e);
        }
    }
}
