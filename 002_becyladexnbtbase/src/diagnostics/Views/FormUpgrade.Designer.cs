namespace be.cyladex.nbtbase.diagnostics.Views
{
    partial class FormUpgrade
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUpgrade));
            this.flpInterfaceUpgradeParts = new System.Windows.Forms.TableLayoutPanel();
            this.tlpLayoutRoot = new System.Windows.Forms.TableLayoutPanel();
            this.tlpInterfaceInfo = new System.Windows.Forms.TableLayoutPanel();
            this.pnlInterfaceInfo = new System.Windows.Forms.Panel();
            this.txbInterfaceName = new System.Windows.Forms.TextBox();
            this.lblInterfaceName1 = new System.Windows.Forms.Label();
            this.pnlVersionInfo = new System.Windows.Forms.Panel();
            this.txbNewVersion = new System.Windows.Forms.TextBox();
            this.txbCurrentVersion = new System.Windows.Forms.TextBox();
            this.lblNewVersion = new System.Windows.Forms.Label();
            this.lblCurrentVersion = new System.Windows.Forms.Label();
            this.pnlTotalProgress = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pgbTotal = new System.Windows.Forms.ProgressBar();
            this.lblTotalProgress = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
            this.tlpLayoutRoot.SuspendLayout();
            this.tlpInterfaceInfo.SuspendLayout();
            this.pnlInterfaceInfo.SuspendLayout();
            this.pnlVersionInfo.SuspendLayout();
            this.pnlTotalProgress.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpInterfaceUpgradeParts
            // 
            resources.ApplyResources(this.flpInterfaceUpgradeParts, "flpInterfaceUpgradeParts");
            this.flpInterfaceUpgradeParts.Name = "flpInterfaceUpgradeParts";
            // 
            // tlpLayoutRoot
            // 
            resources.ApplyResources(this.tlpLayoutRoot, "tlpLayoutRoot");
            this.tlpLayoutRoot.Controls.Add(this.flpInterfaceUpgradeParts, 0, 1);
            this.tlpLayoutRoot.Controls.Add(this.tlpInterfaceInfo, 0, 0);
            this.tlpLayoutRoot.Controls.Add(this.pnlTotalProgress, 0, 2);
            this.tlpLayoutRoot.Name = "tlpLayoutRoot";
            // 
            // tlpInterfaceInfo
            // 
            resources.ApplyResources(this.tlpInterfaceInfo, "tlpInterfaceInfo");
            this.tlpInterfaceInfo.Controls.Add(this.pnlInterfaceInfo, 0, 0);
            this.tlpInterfaceInfo.Controls.Add(this.pnlVersionInfo, 1, 0);
            this.tlpInterfaceInfo.Name = "tlpInterfaceInfo";
            // 
            // pnlInterfaceInfo
            // 
            resources.ApplyResources(this.pnlInterfaceInfo, "pnlInterfaceInfo");
            this.pnlInterfaceInfo.Controls.Add(this.txbInterfaceName);
            this.pnlInterfaceInfo.Controls.Add(this.lblInterfaceName1);
            this.pnlInterfaceInfo.Name = "pnlInterfaceInfo";
            // 
            // txbInterfaceName
            // 
            resources.ApplyResources(this.txbInterfaceName, "txbInterfaceName");
            this.txbInterfaceName.Name = "txbInterfaceName";
            this.txbInterfaceName.ReadOnly = true;
            // 
            // lblInterfaceName1
            // 
            resources.ApplyResources(this.lblInterfaceName1, "lblInterfaceName1");
            this.lblInterfaceName1.Name = "lblInterfaceName1";
            // 
            // pnlVersionInfo
            // 
            resources.ApplyResources(this.pnlVersionInfo, "pnlVersionInfo");
            this.pnlVersionInfo.Controls.Add(this.txbNewVersion);
            this.pnlVersionInfo.Controls.Add(this.txbCurrentVersion);
            this.pnlVersionInfo.Controls.Add(this.lblNewVersion);
            this.pnlVersionInfo.Controls.Add(this.lblCurrentVersion);
            this.pnlVersionInfo.Name = "pnlVersionInfo";
            // 
            // txbNewVersion
            // 
            resources.ApplyResources(this.txbNewVersion, "txbNewVersion");
            this.txbNewVersion.Name = "txbNewVersion";
            this.txbNewVersion.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txbNewVersion, resources.GetString("txbNewVersion.ToolTip"));
            // 
            // txbCurrentVersion
            // 
            resources.ApplyResources(this.txbCurrentVersion, "txbCurrentVersion");
            this.txbCurrentVersion.Name = "txbCurrentVersion";
            this.txbCurrentVersion.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txbCurrentVersion, resources.GetString("txbCurrentVersion.ToolTip"));
            // 
            // lblNewVersion
            // 
            resources.ApplyResources(this.lblNewVersion, "lblNewVersion");
            this.lblNewVersion.Name = "lblNewVersion";
            // 
            // lblCurrentVersion
            // 
            resources.ApplyResources(this.lblCurrentVersion, "lblCurrentVersion");
            this.lblCurrentVersion.Name = "lblCurrentVersion";
            // 
            // pnlTotalProgress
            // 
            resources.ApplyResources(this.pnlTotalProgress, "pnlTotalProgress");
            this.pnlTotalProgress.Controls.Add(this.panel1);
            this.pnlTotalProgress.Controls.Add(this.lblTotalProgress);
            this.pnlTotalProgress.Name = "pnlTotalProgress";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.pgbTotal);
            this.panel1.Name = "panel1";
            // 
            // pgbTotal
            // 
            resources.ApplyResources(this.pgbTotal, "pgbTotal");
            this.pgbTotal.Name = "pgbTotal";
            this.pgbTotal.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // lblTotalProgress
            // 
            resources.ApplyResources(this.lblTotalProgress, "lblTotalProgress");
            this.lblTotalProgress.Name = "lblTotalProgress";
            // 
            // okCancelPanel1
            // 
            resources.ApplyResources(this.okCancelPanel1, "okCancelPanel1");
            this.okCancelPanel1.CancelVisible = true;
            this.okCancelPanel1.Name = "okCancelPanel1";
            this.okCancelPanel1.OKButtonText = "OK";
            // 
            // FormUpgrade
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpLayoutRoot);
            this.Controls.Add(this.okCancelPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUpgrade";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tlpLayoutRoot.ResumeLayout(false);
            this.tlpLayoutRoot.PerformLayout();
            this.tlpInterfaceInfo.ResumeLayout(false);
            this.tlpInterfaceInfo.PerformLayout();
            this.pnlInterfaceInfo.ResumeLayout(false);
            this.pnlInterfaceInfo.PerformLayout();
            this.pnlVersionInfo.ResumeLayout(false);
            this.pnlVersionInfo.PerformLayout();
            this.pnlTotalProgress.ResumeLayout(false);
            this.pnlTotalProgress.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private be.cyladex.nbtbase.usercontrols.OKCancelPanel okCancelPanel1;
        private System.Windows.Forms.TableLayoutPanel flpInterfaceUpgradeParts;
        private System.Windows.Forms.TableLayoutPanel tlpLayoutRoot;
        private System.Windows.Forms.Panel pnlInterfaceInfo;
        private System.Windows.Forms.Label lblInterfaceName1;
        private System.Windows.Forms.TextBox txbInterfaceName;
        private System.Windows.Forms.TableLayoutPanel tlpInterfaceInfo;
        private System.Windows.Forms.Panel pnlVersionInfo;
        private System.Windows.Forms.TextBox txbNewVersion;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox txbCurrentVersion;
        private System.Windows.Forms.Label lblNewVersion;
        private System.Windows.Forms.Label lblCurrentVersion;
        private System.Windows.Forms.Panel pnlTotalProgress;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ProgressBar pgbTotal;
        private System.Windows.Forms.Label lblTotalProgress;
    }
}
