namespace be.cyladex.nbtbase.albenor.albenor.forms
{
    partial class FrmDenonConfig
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grbAccount;
        private System.Windows.Forms.TextBox txbPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txbUsername;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.GroupBox grbZone;
        private System.Windows.Forms.TextBox txbRoomname;
        private System.Windows.Forms.Label lblRoomname;
        private be.cyladex.nbtbase.usercontrols.OKCancelPanel okCancelPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDenonConfig));
            this.grbAccount = new System.Windows.Forms.GroupBox();
            this.txbPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txbUsername = new System.Windows.Forms.TextBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.grbZone = new System.Windows.Forms.GroupBox();
            this.txbRoomname = new System.Windows.Forms.TextBox();
            this.lblRoomname = new System.Windows.Forms.Label();
            this.okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grbAccount.SuspendLayout();
            this.grbZone.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbAccount
            // 
            resources.ApplyResources(this.grbAccount, "grbAccount");
            this.grbAccount.Controls.Add(this.txbPassword);
            this.grbAccount.Controls.Add(this.lblPassword);
            this.grbAccount.Controls.Add(this.txbUsername);
            this.grbAccount.Controls.Add(this.lblUsername);
            this.grbAccount.Name = "grbAccount";
            this.grbAccount.TabStop = false;
            // 
            // txbPassword
            // 
            resources.ApplyResources(this.txbPassword, "txbPassword");
            this.txbPassword.Name = "txbPassword";
            this.txbPassword.Tag = "2";
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // txbUsername
            // 
            resources.ApplyResources(this.txbUsername, "txbUsername");
            this.txbUsername.Name = "txbUsername";
            this.txbUsername.Tag = "1";
            // 
            // lblUsername
            // 
            resources.ApplyResources(this.lblUsername, "lblUsername");
            this.lblUsername.Name = "lblUsername";
            // 
            // grbZone
            // 
            resources.ApplyResources(this.grbZone, "grbZone");
            this.grbZone.Controls.Add(this.txbRoomname);
            this.grbZone.Controls.Add(this.lblRoomname);
            this.grbZone.Name = "grbZone";
            this.grbZone.TabStop = false;
            // 
            // txbRoomname
            // 
            resources.ApplyResources(this.txbRoomname, "txbRoomname");
            this.txbRoomname.Name = "txbRoomname";
            this.txbRoomname.Tag = "1";
            // 
            // lblRoomname
            // 
            resources.ApplyResources(this.lblRoomname, "lblRoomname");
            this.lblRoomname.Name = "lblRoomname";
            // 
            // okCancelPanel1
            // 
            resources.ApplyResources(this.okCancelPanel1, "okCancelPanel1");
            this.okCancelPanel1.CancelVisible = true;
            this.okCancelPanel1.Name = "okCancelPanel1";
            this.okCancelPanel1.OKButtonText = "OK";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.grbAccount, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.grbZone, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.okCancelPanel1, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // FrmDenonConfig
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDenonConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.grbAccount.ResumeLayout(false);
            this.grbAccount.PerformLayout();
            this.grbZone.ResumeLayout(false);
            this.grbZone.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
