/*
 * Searches the network for UPnP zone players on a worker thread and lets the user pick one from a
 * list, which the caller then reads through SelectedUPnPDevice. The thread starts when the form is
 * first shown. It runs the search, then marshals each found device and each status change onto the
 * UI thread, where the status setter switches the label text and the OK button. Closing the form
 * cancels a shared token, which ends the search and makes every later UI update return early. The
 * dialog result tells how it ended: OK with a selection, Ignore when nothing was found, or Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.albenor.albenor.classes;
using be.cyladex.nbtbase.usercontrols;

namespace be.cyladex.nbtbase.albenor.albenor
{
    public class FrmUPnPDiscovery : Form
    {
        private System.Resources.ResourceManager RmIR = new System.Resources.ResourceManager("be.cyladex.resources.Resources.IRSoftRes", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
        /// <summary>
        /// Holds the chosen device. It starts as BusAdres(0) and is only replaced when the dialog
        /// closes with OK, so callers should read it only after that result.
        /// </summary>
        private BusAdres mSelectedUPnPDevice;
        /// <summary>
        /// The worker replaces this list as a whole once the search ends; the status setter reads
        /// its Count to pick the label and the OK button state.
        /// </summary>
        private SortedList<string, BusAdres> foundUpnpDevices;
        /// <summary>
        /// Cancelled when the form closes. It is passed into the search and checked before every
        /// cross-thread UI update.
        /// </summary>
        private readonly CancellationTokenSource discoveryCancel = new CancellationTokenSource();

        public FrmUPnPDiscovery()
        {
            InitializeComponent();
            mSelectedUPnPDevice = new BusAdres(0);
            foundUpnpDevices = new SortedList<string, BusAdres>();
            // This runs on the UI thread before the window exists, so the status is set directly.
            // It must follow InitializeComponent because the setter writes to lblStatus and the OK
            // button.
            UpdateDiscoveryStatus(Status_StartDiscovery);

            //
            //	Register the OK & Cancel buttons
            //
            AcceptButton = okCancelPanel1.OKButton;
            CancelButton = okCancelPanel1.CancelButton;
            okCancelPanel1.OKButton.Click += new EventHandler(btnOK_Click);
            okCancelPanel1.CancelButton.Click += new EventHandler(btnCancel_Click);
            // Once the token is cancelled, the worker stops posting to this form, and RunDiscovery
            // drops the exceptions a closed form can still raise.
            FormClosed += (s, e) => discoveryCancel.Cancel();
        }

        private void FrmUPnPDiscovery_Shown(object sender, EventArgs e)
        {
            // The thread is started on Shown rather than in the constructor so the window handle
            // exists when the worker calls Invoke.
            var t = new Thread(RunDiscovery) { Name = "UPnP discovery thread" };
            t.Start();
        }

        private void RunDiscovery()
        {
            try
            {
                SearchUPnPDevices();
            }
            catch (Exception ex)
            {
                // An exception is swallowed only when the form has already been closed and it is
                // one of the three kinds a disposed form or a cancelled search produces. Any other
                // exception, or any exception while the form is still open, is rethrown.
                if (!discoveryCancel.IsCancellationRequested || !(ex is ObjectDisposedException || ex is InvalidOperationException || ex is OperationCanceledException))
                    throw;
            }
        }

        //	SearchUPnPDevices
        private void SearchUPnPDevices()
        {
            UpdateDiscoveryStatus(Status_Searching);

            // Sends a multicast search for the zone device type on the standard SSDP group and
            // port. The token lets a closed form end the wait.
            var eth = UPnPDiscovery.Discover(discoveryCancel.Token, "urn:schemas-nuvotechnologies-com:device:Zone:1", "239.255.255.250", 1900, 3).ToList();

            // Keyed by the first tuple item, so the list is shown sorted; a player that answers
            // both searches is listed once.
            SortedList<string, BusAdres> orderd = new SortedList<string, BusAdres>();
            foreach (Tuple<string, BusAdres> tup in eth)
                orderd[tup.Item1] = tup.Item2;

            foreach (BusAdres item in orderd.Values)
                AddListViewItem(item);
            // This must be assigned before the complete status is set below, since that setter
            // picks its branch from this list's Count.
            foundUpnpDevices = orderd;

            UpdateDiscoveryStatus(Status_DiscoveryComplete);
            // The message is shown only when nothing answered and the user has not closed the form
            // in the meantime.
            if (foundUpnpDevices.Count < 1 && !discoveryCancel.IsCancellationRequested)
                TTMessageBox.Show(RmIR.GetString("SEARCH_FAILED") + " " + RmIR.GetString("SEARCH_FAILED_EXTRA_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public BusAdres SelectedUPnPDevice
        {
            get { return mSelectedUPnPDevice; }
        }

        private int mDiscoveryStatus;
        /// <summary>
        /// Setting this changes the UI, so it must run on the UI thread; the worker reaches it only
        /// through UpdateDiscoveryStatus.
        /// </summary>
        private int DiscoveryStatus
        {
            get
            {
                return mDiscoveryStatus;
            }

            set
            {
                mDiscoveryStatus = value;
                switch (mDiscoveryStatus)
                {
                    case Status_StartDiscovery:
                        lblStatus.Text = RmIR.GetString("initialise");
                        okCancelPanel1.OKButton.Enabled = false;
                        break;

                    case Status_Searching:
                        lblStatus.Text = RmIR.GetString("SEARCHING");
                        okCancelPanel1.OKButton.Enabled = false;
                        break;

                    // With devices found, OK stays off until the user selects one. With none
                    // found, OK is enabled so the user can close the form and FormOkClose returns
                    // Ignore.
                    case Status_DiscoveryComplete:
                        if (foundUpnpDevices.Count > 0)
                        {
                            lblStatus.Text = RmIR.GetString("SEARCH_COMPLETE");
                            okCancelPanel1.OKButton.Enabled = false;
                        }
                        else
                        {
                            lblStatus.Text = RmIR.GetString("SEARCH_FAILED");
                            okCancelPanel1.OKButton.Enabled = true;
                        }
                        break;
                }
            }
        }

        private delegate void AddListViewItemCallback(BusAdres text);

        private void AddListViewItem(BusAdres item)
        {
            if (discoveryCancel.IsCancellationRequested)
                return;
            // Invoke blocks the worker until the UI thread has added the item, so items are added
            // in the order they are sent.
            if (this.InvokeRequired)
            {
                AddListViewItemCallback d = new AddListViewItemCallback(AddListViewItem);
                this.Invoke(d, new object[] { item });
            }
            else
            {
                // The list holds the parsed IPBusAddress, not the raw BusAdres.
                IPBusAddress busadres = IPBusAddress.Parse(item);
                this.lbxFoundDevices.Items.Add(busadres);
            }
        }

        private delegate void UpdateDiscoveryStatusCallback(int status);

        private void UpdateDiscoveryStatus(int status)
        {
            if (discoveryCancel.IsCancellationRequested)
                return;
            if (this.InvokeRequired)
            {
                UpdateDiscoveryStatusCallback d = new UpdateDiscoveryStatusCallback(UpdateDiscoveryStatus);
                this.Invoke(d, new object[] { status });
            }
            else
            {
                DiscoveryStatus = status;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            FormOkClose();
        }

        private void lbxFoundDevices_DoubleClick(object sender, EventArgs e)
        {
            FormOkClose();
        }

        /// <summary>
        /// There are three outcomes. A selected item is stored and the form closes with OK. No
        /// selection with an empty result list closes with Ignore. No selection while devices are
        /// listed leaves the form open; for example, with two devices found, none selected and OK
        /// clicked, the method returns and nothing changes.
        /// </summary>
        private void FormOkClose()
        {
            okCancelPanel1.OKButton.Focus();
            if (lbxFoundDevices.SelectedItems.Count == 0)
            {
                if (foundUpnpDevices.Count <= 0)
                    this.DialogResult = DialogResult.Ignore;
                else 
                    return;
            }
            else
            {
                mSelectedUPnPDevice = (BusAdres)this.lbxFoundDevices.SelectedItems[0];
                this.DialogResult = DialogResult.OK;
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            okCancelPanel1.CancelButton.Focus();
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void lbxFoundDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection change enables OK; the null branch is the only one that disables it.
            if (this.lbxFoundDevices.SelectedItems == null)
            {
                okCancelPanel1.OKButton.Enabled = false;
                return;
            }
            else
            {
                okCancelPanel1.OKButton.Enabled = true;
            }
        }

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Panel pnlFoundDevices;
        private System.Windows.Forms.ListBox lbxFoundDevices;
        private System.Windows.Forms.Panel panelButtons;
        private OKCancelPanel okCancelPanel1;
        private System.Windows.Forms.Label lblStatus;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region StatusEnums

        /// <summary>
        /// These are the values of DiscoveryStatus, in the order the search passes through them.
        /// </summary>
        private const int Status_StartDiscovery = 0;
        private const int Status_Searching = 1;
        private const int Status_DiscoveryComplete = 2;

        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUPnPDiscovery));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
            this.pnlFoundDevices = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lbxFoundDevices = new System.Windows.Forms.ListBox();
            this.tlpMain.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.pnlFoundDevices.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.panelButtons, 0, 1);
            this.tlpMain.Controls.Add(this.pnlFoundDevices, 0, 0);
            this.tlpMain.Name = "tlpMain";
            // 
            // panelButtons
            // 
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Controls.Add(this.okCancelPanel1);
            this.panelButtons.Name = "panelButtons";
            // 
            // okCancelPanel1
            // 
            resources.ApplyResources(this.okCancelPanel1, "okCancelPanel1");
            this.okCancelPanel1.CancelVisible = true;
            okCancelPanel1.Name = "okCancelPanel1";
            this.okCancelPanel1.OKButtonText = "OK";
            // 
            // pnlFoundDevices
            // 
            resources.ApplyResources(this.pnlFoundDevices, "pnlFoundDevices");
            this.pnlFoundDevices.Controls.Add(this.lblStatus);
            this.pnlFoundDevices.Controls.Add(this.lbxFoundDevices);
            this.pnlFoundDevices.Name = "pnlFoundDevices";
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // lbxFoundDevices
            // 
            this.lbxFoundDevices.FormattingEnabled = true;
            resources.ApplyResources(this.lbxFoundDevices, "lbxFoundDevices");
            this.lbxFoundDevices.Name = "lbxFoundDevices";
            this.lbxFoundDevices.SelectedIndexChanged += new System.EventHandler(this.lbxFoundDevices_SelectedIndexChanged);
            this.lbxFoundDevices.DoubleClick += new System.EventHandler(this.lbxFoundDevices_DoubleClick);
            // 
            // FrmUPnPDiscovery
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.MinimizeBox = false;
            this.Name = "FrmUPnPDiscovery";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.FrmUPnPDiscovery_Shown);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            this.pnlFoundDevices.ResumeLayout(false);
            this.pnlFoundDevices.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
