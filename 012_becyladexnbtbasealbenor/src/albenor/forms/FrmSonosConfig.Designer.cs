namespace be.cyladex.nbtbase.albenor.albenor.forms
{
    partial class FrmSonosConfig
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSonosConfig));
            this.grbZone = new System.Windows.Forms.GroupBox();
            this.txbRoomname = new System.Windows.Forms.TextBox();
            this.lblRoomname = new System.Windows.Forms.Label();
            this.okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grbZone.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbZone
            // 
            this.grbZone.Controls.Add(this.txbRoomname);
            this.grbZone.Controls.Add(this.lblRoomname);
            resources.ApplyResources(this.grbZone, "grbZone");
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
            this.tableLayoutPanel1.Controls.Add(this.grbZone, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.okCancelPanel1, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // FrmSonosConfig
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSonosConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.grbZone.ResumeLayout(false);
            this.grbZone.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grbZone;
        private System.Windows.Forms.TextBox txbRoomname;
        private System.Windows.Forms.Label lblRoomname;
        private be.cyladex.nbtbase.usercontrols.OKCancelPanel okCancelPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
