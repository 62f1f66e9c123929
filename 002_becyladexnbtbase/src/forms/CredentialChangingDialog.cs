/*
 * Shows a message with a marquee progress bar while other work runs, and closes itself once
 * StopRunning has been called. A 100 ms timer started in the Shown event advances the bar and
 * polls mNeedToStop, so the close happens on the UI thread at the next tick.
 */
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms
{
    public class CredentialChangingDialog : Form
    {
        public bool mNeedToStop = false;

        public CredentialChangingDialog(string text)
        {
            this.InitializeComponent();
            label1.Text = text;
        }

        void t_Tick(object sender, System.EventArgs e)
        {
            if (progressBar1.Value < progressBar1.Maximum)
            {
                // Each tick adds 10, and the bar wraps to 0 once it reaches Maximum.
                progressBar1.Value += 10;
            }
            else
            {
                progressBar1.Value = 0;
            }
            // The timer is stopped before Close so it cannot tick again on a closed form.
            if (mNeedToStop) { ((Timer )sender).Stop(); Close(); }
        }

        internal void StopRunning()
        {
            // From another thread the call is also posted to the UI thread; the flag is set in
            // both cases, and the next tick acts on it within about 100 ms.
            if (InvokeRequired)
            {
                EmptyEventHandler d = new EmptyEventHandler(StopRunning);
                BeginInvoke(d);
            }
            this.mNeedToStop = true;
        }

        private void CredentialChangingDialog_Shown(object sender, System.EventArgs e)
        {
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += t_Tick;
            t.Start();
        }

        #region Windows Forms Designer generated code
        private System.ComponentModel.IContainer components;
        private ProgressBar progressBar1;
        private System.Windows.Forms.Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CredentialChangingDialog));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // CredentialChangingDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CredentialChangingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Shown += new System.EventHandler(this.CredentialChangingDialog_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
