namespace be.cyladex.nbtbase.albenor.albenor
{
    partial class FrmPollingCodes
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPollingCodes));
            this.pnlOKCancel = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvRequestCodes = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSerialCodeName = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRequestCodes)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOKCancel
            // 
            resources.ApplyResources(this.pnlOKCancel, "pnlOKCancel");
            this.pnlOKCancel.CancelVisible = true;
            this.pnlOKCancel.Name = "pnlOKCancel";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.dgvRequestCodes);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Name = "panel1";
            // 
            // dgvRequestCodes
            // 
            this.dgvRequestCodes.AllowUserToAddRows = false;
            this.dgvRequestCodes.AllowUserToDeleteRows = false;
            this.dgvRequestCodes.AllowUserToResizeRows = false;
            this.dgvRequestCodes.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvRequestCodes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dgvRequestCodes, "dgvRequestCodes");
            this.dgvRequestCodes.Name = "dgvRequestCodes";
            this.dgvRequestCodes.RowHeadersVisible = false;
            this.dgvRequestCodes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtgv_KeyDown);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.txtSerialCodeName);
            this.panel2.Name = "panel2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtSerialCodeName
            // 
            resources.ApplyResources(this.txtSerialCodeName, "txtSerialCodeName");
            this.txtSerialCodeName.Name = "txtSerialCodeName";
            // 
            // FrmPollingCodes
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlOKCancel);
            this.MinimizeBox = false;
            this.Name = "FrmPollingCodes";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRequestCodes)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private be.cyladex.nbtbase.usercontrols.OKCancelPanel pnlOKCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSerialCodeName;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dgvRequestCodes;
    }
}
