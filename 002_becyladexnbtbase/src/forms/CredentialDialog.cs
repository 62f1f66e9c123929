/*
 * Asks for a password and, on OK, exposes the plain text in Password and its hash in mHash,
 * returning DialogResult.OK. A two-minute timer started on Load closes the dialog with
 * DialogResult.Ignore if the user does nothing, so callers can tell a timeout apart from Cancel.
 */
using System;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms
{
    public class CredentialDialog : Form
    {
        public string Password { get; private set; }
        /// <summary>
        /// Starts empty and keeps its last value if hashing fails.
        /// </summary>
        internal string mHash = "";

        public CredentialDialog()
        {
            this.InitializeComponent();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                Password = this.txbPwd.Text;
                // If GetHash throws, the exception is dropped and the dialog still returns OK,
                // with Password set and mHash left as it was.
                mHash = nbtfile.users.UserTable.GetHash(this.txbPwd.Text);
            }
            catch (Exception ) { }
            this.DialogResult = DialogResult.OK;
        }

        private void CredentialDialog_Load(object sender, EventArgs e)
        {
            Timer t = new Timer();
            // 120000 ms is two minutes of inactivity before the dialog closes itself.
            t.Interval = 120000;
            t.Tick += t_Tick;
            FormClosedEventHandler onClosed = null;
            // The handler removes itself and disposes the timer when the form closes, so no tick
            // can reach a closed form.
            onClosed = (s, a) =>
            {
                t.Stop();
                t.Tick -= t_Tick;
                t.Dispose();
                this.FormClosed -= onClosed;
            };
            this.FormClosed += onClosed;
            t.Start();
        }

        void t_Tick(object sender, EventArgs e)
        {
            ((Timer)sender).Stop();
            // Ignore marks a timeout, unlike Cancel from the cancel button.
            this.DialogResult = DialogResult.Ignore;
            Close();
        }

        #region Windows Forms Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbPwd;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CredentialDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.txbPwd = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txbPwd
            // 
            resources.ApplyResources(this.txbPwd, "txbPwd");
            this.txbPwd.Name = "txbPwd";
            this.txbPwd.UseSystemPasswordChar = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // CredentialDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txbPwd);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CredentialDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CredentialDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
