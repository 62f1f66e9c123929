/*
 * Shows one interface's upgrade state in a dialog and lets the user start, cancel or hide an
 * upgrade. The constructor fills the name and version fields, adds one InterfaceUpgradePart
 * control per upgrade part and picks the button mode from Status. Afterwards
 * Status_PropertyChanged switches modes as QueuePosition changes and refreshes the bound progress
 * bar. OKButton_Click queues or cancels the upgrade through Status, and the form closes itself
 * when Status raises UpgradeFinishedEvent; FormClosed removes the handlers on Status again.
 */
using System;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using be.cyladex.nbtbase.usercontrols;

namespace be.cyladex.nbtbase.diagnostics.Views {
    internal partial class FormUpgrade : Form {

        /// <summary>
        /// Text resources for button captions and messages, loaded once in the constructor and read
        /// by every mode switch.
        /// </summary>
        public ResourceManager RsmText;

        private InterfaceStatus _status;
        public InterfaceStatus Status {
            get {
                return _status;
            }
            // Assigning the same instance does nothing; otherwise the PropertyChanged handler
            // moves from the old status to the new one, so the form is never subscribed twice to
            // one status.
            private set {
                if(value == _status) {
                    return;
                }

                if(_status != null) {
                    Status.PropertyChanged -= Status_PropertyChanged;
                }

                _status = value;

                if(_status != null) {
                    Status.PropertyChanged += Status_PropertyChanged;
                }
            }
        }

        internal FormUpgrade(InterfaceStatus status) {
            this.InitializeComponent();
            this.RsmText = new ResourceManager("be.cyladex.resources.Resources.MainForm", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
            // Status must be set before the part loops, the mode check and the binding below,
            // which all read it.
            this.Status = status;

            this.okCancelPanel1.OKButton.Text = this.RsmText.GetString("Upgrade");
            this.okCancelPanel1.OKButton.Click += this.OKButton_Click;

            this.txbInterfaceName.Text = status.GetName();
            this.txbCurrentVersion.Text = status.GetVersion(0) + "";
            this.txbNewVersion.Text = status.GetAvailableVersion() + "";

            bool anyPartInUpgrade = false;

            // Parts other than PartNr 0 are added in this first pass and part 0 in the second
            // pass, so part 0 always ends up last in the list.
            foreach(InterfaceUpgradePartInfo item in this.Status.UpgradeParts) {
                if(item.PartNr != 0) {
                    this.flpInterfaceUpgradeParts.Controls.Add(new usercontrols.InterfaceUpgradePart(item));
                    if(item.IncludeInUpgrade) {
                        anyPartInUpgrade = true;
                    }
                }
            }

            foreach(InterfaceUpgradePartInfo item in this.Status.UpgradeParts) {
                if(item.PartNr == 0) {
                    this.flpInterfaceUpgradeParts.Controls.Add(new usercontrols.InterfaceUpgradePart(item));
                }

                // The second pass checks IncludeInUpgrade on every part again, so the flag ends
                // true if any part, part 0 included, is part of the upgrade.
                if(item.IncludeInUpgrade) {
                    anyPartInUpgrade = true;
                }
            }

            // While any part is included in an upgrade, the part list is locked against edits.
            this.flpInterfaceUpgradeParts.Enabled = !anyPartInUpgrade;

            // A running upgrade with no queue slot disables OK and offers Hide; a queued upgrade
            // turns OK into Cancel; in any other case OK stays as Upgrade.
            if(status.Upgrading > 0 && this.Status.QueuePosition < 0) {
                this.SetUpgrading(true);
            } else if(this.Status.QueuePosition >= 0) {
                this.SetCancel();
            }

            // The progress bar follows TotalProgress through data binding (read again on each
            // change, see Status_PropertyChanged).
            this.pgbTotal.DataBindings.Add("Value", this.Status, InterfaceStatus.TotalProgressPropertyName);

            this.Status.UpgradeFinishedEvent += this.mStatus_UpgradeFinishedEvent;
            this.FormClosed += this.FormUpgrade_FormClosed;
        }

        /// <summary>
        /// Undoes the subscriptions and the binding made in the constructor, so a closed form no
        /// longer reacts to the status object.
        /// </summary>
        private void FormUpgrade_FormClosed(object sender, FormClosedEventArgs e) {
            this.Status.UpgradeFinishedEvent -= this.mStatus_UpgradeFinishedEvent;
            this.Status.PropertyChanged -= Status_PropertyChanged;
            this.pgbTotal.DataBindings.Clear();
        }

        private void mStatus_UpgradeFinishedEvent(BusAdres adres) {
            this.Close();
        }

        /// <summary>
        /// With a queue position the button acts as Cancel and returns the form to idle mode;
        /// otherwise it starts the upgrade when at least one part is marked, or shows a message
        /// when none is.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e) {
            if(this.Status.QueuePosition >= 0) {
                this.Status.Cancel();
                this.SetUpgrading(false);
                return;
            } else if(this.Status.HasPartMarkedForUpgrade()) {
                this.Status.DoUpgrade();
                // Switches to Cancel mode right away rather than waiting for the QueuePosition
                // change to arrive.
                this.SetCancel();
            } else {
                TTMessageBox.Show(this.RsmText.GetString("msbText79"));
            }
        }

        private void Status_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            // Progress reaches the bar through its binding, read again here: Mono's simple binding
            // does not follow PropertyChanged.
            if(e.PropertyName == InterfaceStatus.TotalProgressPropertyName) {
                this.pgbTotal.DataBindings["Value"].ReadValue();
            }

            // Only queue position changes switch the button mode.
            if(e.PropertyName != nameof(InterfaceStatus.QueuePosition)) {
                return;
            }

            if(this.Status.Upgrading > 0 && this.Status.QueuePosition < 0) {
                this.SetUpgrading(true);
            } else if(this.Status.QueuePosition >= 0) {
                this.SetCancel();
            }
        }

        /// <summary>
        /// The OK caption is Upgrade in both branches; only the Cancel caption (Hide or Cancel) and
        /// whether OK is enabled differ.
        /// </summary>
        private void SetUpgrading(bool upgrading) {
            if(upgrading) {
                this.okCancelPanel1.OKButton.Text = this.RsmText.GetString("Upgrade");
                this.okCancelPanel1.CancelButton.Text = this.RsmText.GetString("Hide");
            } else {
                this.okCancelPanel1.OKButton.Text = this.RsmText.GetString("Upgrade");
                this.okCancelPanel1.CancelButton.Text = this.RsmText.GetString("Cancel");
            }

            this.okCancelPanel1.OKButton.Enabled = !upgrading;

            // Every control in the part list is cast to InterfaceUpgradePart, which holds because
            // the constructor adds only that type.
            foreach(object c in this.flpInterfaceUpgradeParts.Controls) {
                ((InterfaceUpgradePart)c).SetUpgrading(upgrading);
            }
        }

        /// <summary>
        /// Queued mode: OK becomes an enabled Cancel button and the part controls are locked just
        /// as during an upgrade.
        /// </summary>
        private void SetCancel() {
            this.okCancelPanel1.CancelButton.Text = this.RsmText.GetString("Hide");
            this.okCancelPanel1.OKButton.Text = this.RsmText.GetString("Cancel");
            this.okCancelPanel1.OKButton.Enabled = true;

            foreach(object c in this.flpInterfaceUpgradeParts.Controls) {
                ((InterfaceUpgradePart)c).SetUpgrading(true);
            }
        }
    }
}
