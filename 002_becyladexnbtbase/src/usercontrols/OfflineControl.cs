/*
 * Shows a bold "Offline" heading above a grey reason text that fills the rest of the control.
 * SetReason may be called from any thread and moves the update to the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// Stands in the login panel while the cloud backend cannot be reached, and shows why.
    /// </summary>
    public class OfflineControl : UserControl
    {
        private IContainer components;
        private Label lblOffline;
        private Label lblReason;

        public OfflineControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The workspace raises its changes from any thread, so the text is set on the UI thread.
        /// </summary>
        public void SetReason(string reason)
        {
            // From another thread the call is queued with BeginInvoke and returns at once. The
            // queued call then runs on the UI thread, where InvokeRequired is false, and sets the
            // text.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(SetReason), reason);
                return;
            }
            this.lblReason.Text = reason;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lblReason is added before lblOffline. Docking handles the later-added label first, so
        /// the heading takes the top strip and the reason fills the space below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblOffline = new System.Windows.Forms.Label();
            this.lblReason = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblOffline
            // 
            this.lblOffline.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOffline.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.lblOffline.Height = 20;
            this.lblOffline.Name = "lblOffline";
            this.lblOffline.Text = "Offline";
            this.lblOffline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblReason
            // 
            this.lblReason.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReason.ForeColor = System.Drawing.Color.DimGray;
            this.lblReason.Name = "lblReason";
            this.lblReason.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // OfflineControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblReason);
            this.Controls.Add(this.lblOffline);
            this.Name = "OfflineControl";
            this.Size = new System.Drawing.Size(200, 60);
            this.ResumeLayout(false);
        }
    }
}
