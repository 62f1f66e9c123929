/*
 * Startup dialog that lets the user open an NBT file, open one from a cloud location, or start a
 * new DOMUS or PALAS file, with the real work done by the owning FormMain. Each action button sets
 * _fileCreated before delegating. If the form closes without any action, OnClosed creates a
 * default PALAS file. The form listens to the shared cloud availability service from construction
 * until close so the location button follows cloud availability. The _isEnabled flag keeps that
 * listener from overriding DisableForm.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.cloud.Interfaces;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormOpen : Form
    {
        private FormMain FrmMain;
        /// <summary>
        /// Set by all four action handlers; if still false when the form closes, OnClosed creates a
        /// default PALAS file.
        /// </summary>
        private bool _fileCreated = false;
        /// <summary>
        /// False between DisableForm and EnableForm, so the cloud handler leaves the location
        /// button alone while the form is disabled.
        /// </summary>
        private bool _isEnabled = true;

        /// <summary>
        /// The handler is called once directly with the IsAvailable name so the location button
        /// starts in the current cloud state instead of waiting for the next change.
        /// </summary>
        public FormOpen(FormMain parent)
        {
            InitializeComponent();
            this.FrmMain = parent;

            this.Text = "CYLADEX " + FrmMain.RsmPro.GetString("Domotic_System");

            // Subscribe to shared cloud availability service
            ProsoftWorkspaceContext.Current.CloudAvailabilityService.PropertyChanged += CloudAvailabilityService_PropertyChanged;

            // Set initial Open Location button state
            CloudAvailabilityService_PropertyChanged(this, new PropertyChangedEventArgs(nameof(ICloudAvailabilityService.IsAvailable)));
        }

        private async void btnOpen_Click(object sender, EventArgs e)
        {
            FrmMain.Activate();
            // Set before the await because the finally block closes the form even if opening
            // fails, and OnClosed must not then create the default file.
            _fileCreated = true;

            try
            {
                this.Enabled = false;
                await FrmMain.OpenNBT(null, false);
            }
            catch (Exception exc)
            {
                // Only the stack trace is logged, not the exception message.
                ProsoftWorkspaceContext.Current.WriteLog(new LogEntry(Origin.User, "open file", "FormOpen", "Failed to open nbt file. " + exc.StackTrace, LogLevel.LogCrash));
            }
            finally
            {
                this.Enabled = true;
                this.Close();
            }
        }

        private void btnNewPalas_Click(object sender, EventArgs e)
        {
            this._fileCreated = true;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.Enabled = false;

                // NewFile closes the form itself; the finally block below runs after that close.
                this.NewFile(constants.SystemType.PALAS);
            }
            finally
            {
                this.Enabled = true;
            }
        }

        private void btnNewDomus_Click(object sender, EventArgs e)
        {
            this._fileCreated = true;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.Enabled = false;

                this.NewFile(constants.SystemType.DOMUS);
            }
            finally
            {
                this.Enabled = true;
            }
        }

        private void NewFile(constants.SystemType system, string projectName = "")
        {
            FrmMain.Activate();
            FrmMain.NewNBT(system, projectName);

            this.Enabled = true;
            this.Close();
        }

        public void DisableForm()
        {
            this._isEnabled = false;
            this.btnOpenLocation.Enabled = false;
            this.btnOpen.Enabled = false;
            this.btnNewDomus.Enabled = false;
            this.btnNewPalas.Enabled = false;
        }

        public void EnableForm()
        {
            this._isEnabled = true;
            // Reads the workspace's IsCloudBackendAvailable flag rather than the availability
            // service the event handler uses.
            if (ProsoftWorkspaceContext.Current.IsCloudBackendAvailable)
            {
                this.btnOpenLocation.Enabled = true;
            }
            else
            {
                this.btnOpenLocation.Enabled = false;
            }
            this.btnOpen.Enabled = true;
            this.btnNewDomus.Enabled = true;
            this.btnNewPalas.Enabled = true;
        }

        private void btnLocations_Click(object sender, EventArgs e)
        {
            this._fileCreated = true;
            this.DisableForm();

            FrmMain.OpenLocationsForm();
            // A null DoIP table after the locations form returns counts as nothing chosen, so the
            // buttons are re-enabled and the form stays open; _fileCreated stays true, so a later
            // close creates no default file.
            if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable == null)
            {
                this.EnableForm();
                return;
            }
            else
            {
                this.Close();
            }
        }

        private void CloudAvailabilityService_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(ICloudAvailabilityService.IsAvailable))
            {
                return;
            }

            if (_isEnabled)
            {
                // The availability event may arrive off the UI thread; Invoke moves the button
                // update onto it.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => { btnOpenLocation.Enabled = ProsoftWorkspaceContext.Current.CloudAvailabilityService.IsAvailable; }));
                    return;
                }

                btnOpenLocation.Enabled = ProsoftWorkspaceContext.Current.CloudAvailabilityService.IsAvailable;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Unsubscribing keeps the shared service from calling into this closed form.
            ProsoftWorkspaceContext.Current.CloudAvailabilityService.PropertyChanged -= CloudAvailabilityService_PropertyChanged;

            base.OnClosed(e);
            // Reached only when no action button was pressed, for example when the dialog is
            // dismissed.
            if (this._fileCreated == false)
            {
                FrmMain.Activate();
                FrmMain.NewNBT(constants.SystemType.PALAS, "PALAS-TestFile");
            }
        }
    }
}
