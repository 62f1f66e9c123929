namespace be.cyladex.nbtbase.albenor
{
    partial class ucSrcDevice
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSrcDevice));
            this.btnEdit = new System.Windows.Forms.Button();
            this.lblTypeName = new System.Windows.Forms.Label();
            this.lblBrandName = new System.Windows.Forms.Label();
            this.grbSources = new System.Windows.Forms.GroupBox();
            this.flpSources = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.grbBrandType = new System.Windows.Forms.GroupBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.pnlSources = new System.Windows.Forms.Panel();
            this.grbSources.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.grbBrandType.SuspendLayout();
            this.pnlSources.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lblTypeName
            // 
            resources.ApplyResources(this.lblTypeName, "lblTypeName");
            this.lblTypeName.Name = "lblTypeName";
            // 
            // lblBrandName
            // 
            resources.ApplyResources(this.lblBrandName, "lblBrandName");
            this.lblBrandName.Name = "lblBrandName";
            // 
            // grbSources
            // 
            resources.ApplyResources(this.grbSources, "grbSources");
            this.grbSources.Controls.Add(this.flpSources);
            this.grbSources.Name = "grbSources";
            this.grbSources.TabStop = false;
            // 
            // flpSources
            // 
            resources.ApplyResources(this.flpSources, "flpSources");
            this.flpSources.Name = "flpSources";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.grbBrandType);
            this.flowLayoutPanel1.Controls.Add(this.grbSources);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // grbBrandType
            // 
            resources.ApplyResources(this.grbBrandType, "grbBrandType");
            this.grbBrandType.Controls.Add(this.btnDelete);
            this.grbBrandType.Controls.Add(this.lblBrandName);
            this.grbBrandType.Controls.Add(this.lblTypeName);
            this.grbBrandType.Controls.Add(this.btnEdit);
            this.grbBrandType.Name = "grbBrandType";
            this.grbBrandType.TabStop = false;
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // pnlSources
            // 
            resources.ApplyResources(this.pnlSources, "pnlSources");
            this.pnlSources.Controls.Add(this.flowLayoutPanel1);
            this.pnlSources.Name = "pnlSources";
            // 
            // ucSrcDevice
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.pnlSources);
            this.Name = "ucSrcDevice";
            this.grbSources.ResumeLayout(false);
            this.grbSources.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.grbBrandType.ResumeLayout(false);
            this.grbBrandType.PerformLayout();
            this.pnlSources.ResumeLayout(false);
            this.pnlSources.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Label lblTypeName;
        private System.Windows.Forms.Label lblBrandName;
        private System.Windows.Forms.GroupBox grbSources;
        private System.Windows.Forms.FlowLayoutPanel flpSources;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel pnlSources;
        private System.Windows.Forms.GroupBox grbBrandType;
        private System.Windows.Forms.Button btnDelete;
    }
}
