namespace be.cyladex.nbtbase.albenor
{
    partial class ucAmpDevice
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(ucAmpDevice));
            this.lblBrandName = new global::System.Windows.Forms.Label();
            this.lblTypeName = new global::System.Windows.Forms.Label();
            this.btnEdit = new global::System.Windows.Forms.Button();
            this.lblInput1 = new global::System.Windows.Forms.Label();
            this.cmbInput1 = new global::System.Windows.Forms.ComboBox();
            this.lblInput2 = new global::System.Windows.Forms.Label();
            this.cmbInput2 = new global::System.Windows.Forms.ComboBox();
            this.lblInput3 = new global::System.Windows.Forms.Label();
            this.cmbInput3 = new global::System.Windows.Forms.ComboBox();
            this.lblInput4 = new global::System.Windows.Forms.Label();
            this.cmbInput4 = new global::System.Windows.Forms.ComboBox();
            this.lblInput5 = new global::System.Windows.Forms.Label();
            this.cmbInput5 = new global::System.Windows.Forms.ComboBox();
            this.lblInput6 = new global::System.Windows.Forms.Label();
            this.cmbInput6 = new global::System.Windows.Forms.ComboBox();
            this.lblInput7 = new global::System.Windows.Forms.Label();
            this.cmbInput7 = new global::System.Windows.Forms.ComboBox();
            this.lblInput8 = new global::System.Windows.Forms.Label();
            this.cmbInput8 = new global::System.Windows.Forms.ComboBox();
            this.grbInputs = new global::System.Windows.Forms.GroupBox();
            this.flpInputs = new global::System.Windows.Forms.FlowLayoutPanel();
            this.pnlSources = new global::System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new global::System.Windows.Forms.FlowLayoutPanel();
            this.grbBrandType = new global::System.Windows.Forms.GroupBox();
            this.btnSearch = new global::System.Windows.Forms.Button();
            this.grbSources = new global::System.Windows.Forms.GroupBox();
            this.flpSources = new global::System.Windows.Forms.FlowLayoutPanel();
            this.grbZones = new global::System.Windows.Forms.GroupBox();
            this.flpZones = new global::System.Windows.Forms.FlowLayoutPanel();
            this.grbInputs.SuspendLayout();
            this.flpInputs.SuspendLayout();
            this.pnlSources.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.grbBrandType.SuspendLayout();
            this.grbSources.SuspendLayout();
            this.grbZones.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBrandName
            // 
            resources.ApplyResources(this.lblBrandName, "lblBrandName");
            this.lblBrandName.Name = "lblBrandName";
            // 
            // lblTypeName
            // 
            resources.ApplyResources(this.lblTypeName, "lblTypeName");
            this.lblTypeName.Name = "lblTypeName";
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new global::System.EventHandler(this.btnEdit_Click);
            // 
            // lblInput1
            // 
            resources.ApplyResources(this.lblInput1, "lblInput1");
            this.lblInput1.Name = "lblInput1";
            // 
            // cmbInput1
            // 
            this.cmbInput1.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInput1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbInput1, "cmbInput1");
            this.cmbInput1.Name = "cmbInput1";
            // 
            // lblInput2
            // 
            resources.ApplyResources(this.lblInput2, "lblInput2");
            this.lblInput2.Name = "lblInput2";
            // 
            // cmbInput2
            // 
            this.cmbInput2.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInput2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbInput2, "cmbInput2");
            this.cmbInput2.Name = "cmbInput2";
            // 
            // lblInput3
            // 
            resources.ApplyResources(this.lblInput3, "lblInput3");
            this.lblInput3.Name = "lblInput3";
            // 
            // cmbInput3
            // 
            this.cmbInput3.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInput3.FormattingEnabled = true;
            resources.ApplyResources(this.cmbInput3, "cmbInput3");
            this.cmbInput3.Name = "cmbInput3";
            // 
            // lblInput4
            // 
            resources.ApplyResources(this.lblInput4, "lblInput4");
            this.lblInput4.Name = "lblInput4";
            // 
            // cmbInput4
            // 
            this.cmbInput4.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInput4.FormattingEnabled = true;
            resources.ApplyResources(this.cmbInput4, "cmbInput4");
            this.cmbInput4.Name = "cmbInput4";
            // 
            // lblInput5
            // 
            resources.ApplyResources(this.lblInput5, "lblInput5");
            this.lblInput5.Name = "lblInput5";
            // 
            // cmbInput5
            // 
            this.cmbInput5.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInput5.FormattingEnabled = true;
            resources.ApplyResources(this.cmbInput5, "cmbInput5");
            this.cmbInput5.Name = "cmbInput5";
            // 
            // lblInput6
            // 
            resources.ApplyResources(this.lblInput6, "lblInput6");
            this.lblInput6.Name = "lblInput6";
            // 
            // cmbInput6
            // 
            this.cmbInput6.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInput6.FormattingEnabled = true;
            resources.ApplyResources(this.cmbInput6, "cmbInput6");
            this.cmbInput6.Name = "cmbInput6";
            // 
            // lblInput7
            // 
            resources.ApplyResources(this.lblInput7, "lblInput7");
            this.lblInput7.Name = "lblInput7";
            // 
            // cmbInput7
            // 
            this.cmbInput7.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInput7.FormattingEnabled = true;
            resources.ApplyResources(this.cmbInput7, "cmbInput7");
            this.cmbInput7.Name = "cmbInput7";
            // 
            // lblInput8
            // 
            resources.ApplyResources(this.lblInput8, "lblInput8");
            this.lblInput8.Name = "lblInput8";
            // 
            // cmbInput8
            // 
            this.cmbInput8.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInput8.FormattingEnabled = true;
            resources.ApplyResources(this.cmbInput8, "cmbInput8");
            this.cmbInput8.Name = "cmbInput8";
            // 
            // grbInputs
            // 
            resources.ApplyResources(this.grbInputs, "grbInputs");
            this.grbInputs.Controls.Add(this.flpInputs);
            this.grbInputs.Name = "grbInputs";
            this.grbInputs.TabStop = false;
            // 
            // flpInputs
            // 
            resources.ApplyResources(this.flpInputs, "flpInputs");
            this.flpInputs.Controls.Add(this.lblInput1);
            this.flpInputs.Controls.Add(this.cmbInput1);
            this.flpInputs.Controls.Add(this.lblInput2);
            this.flpInputs.Controls.Add(this.cmbInput2);
            this.flpInputs.Controls.Add(this.lblInput3);
            this.flpInputs.Controls.Add(this.cmbInput3);
            this.flpInputs.Controls.Add(this.lblInput4);
            this.flpInputs.Controls.Add(this.cmbInput4);
            this.flpInputs.Controls.Add(this.lblInput5);
            this.flpInputs.Controls.Add(this.cmbInput5);
            this.flpInputs.Controls.Add(this.lblInput6);
            this.flpInputs.Controls.Add(this.cmbInput6);
            this.flpInputs.Controls.Add(this.lblInput7);
            this.flpInputs.Controls.Add(this.cmbInput7);
            this.flpInputs.Controls.Add(this.lblInput8);
            this.flpInputs.Controls.Add(this.cmbInput8);
            this.flpInputs.Name = "flpInputs";
            // 
            // pnlSources
            // 
            resources.ApplyResources(this.pnlSources, "pnlSources");
            this.pnlSources.Controls.Add(this.flowLayoutPanel1);
            this.pnlSources.Name = "pnlSources";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.BackColor = global::System.Drawing.Color.White;
            this.flowLayoutPanel1.Controls.Add(this.grbBrandType);
            this.flowLayoutPanel1.Controls.Add(this.grbSources);
            this.flowLayoutPanel1.Controls.Add(this.grbInputs);
            this.flowLayoutPanel1.Controls.Add(this.grbZones);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // grbBrandType
            // 
            resources.ApplyResources(this.grbBrandType, "grbBrandType");
            this.grbBrandType.Controls.Add(this.btnSearch);
            this.grbBrandType.Controls.Add(this.btnEdit);
            this.grbBrandType.Controls.Add(this.lblBrandName);
            this.grbBrandType.Controls.Add(this.lblTypeName);
            this.grbBrandType.Name = "grbBrandType";
            this.grbBrandType.TabStop = false;
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new global::System.EventHandler(this.btnSearch_Click);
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
            // grbZones
            // 
            resources.ApplyResources(this.grbZones, "grbZones");
            this.grbZones.Controls.Add(this.flpZones);
            this.flowLayoutPanel1.SetFlowBreak(this.grbZones, true);
            this.grbZones.Name = "grbZones";
            this.grbZones.TabStop = false;
            // 
            // flpZones
            // 
            resources.ApplyResources(this.flpZones, "flpZones");
            this.flpZones.Name = "flpZones";
            // 
            // ucAmpDevice
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.White;
            this.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.pnlSources);
            this.Name = "ucAmpDevice";
            this.grbInputs.ResumeLayout(false);
            this.grbInputs.PerformLayout();
            this.flpInputs.ResumeLayout(false);
            this.flpInputs.PerformLayout();
            this.pnlSources.ResumeLayout(false);
            this.pnlSources.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.grbBrandType.ResumeLayout(false);
            this.grbBrandType.PerformLayout();
            this.grbSources.ResumeLayout(false);
            this.grbSources.PerformLayout();
            this.grbZones.ResumeLayout(false);
            this.grbZones.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblBrandName;
        private System.Windows.Forms.Label lblTypeName;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Label lblInput1;
        private System.Windows.Forms.ComboBox cmbInput1;
        private System.Windows.Forms.Label lblInput2;
        private System.Windows.Forms.ComboBox cmbInput2;
        private System.Windows.Forms.Label lblInput3;
        private System.Windows.Forms.ComboBox cmbInput3;
        private System.Windows.Forms.Label lblInput4;
        private System.Windows.Forms.ComboBox cmbInput4;
        private System.Windows.Forms.Label lblInput5;
        private System.Windows.Forms.ComboBox cmbInput5;
        private System.Windows.Forms.Label lblInput6;
        private System.Windows.Forms.ComboBox cmbInput6;
        private System.Windows.Forms.Label lblInput7;
        private System.Windows.Forms.ComboBox cmbInput7;
        private System.Windows.Forms.Label lblInput8;
        private System.Windows.Forms.ComboBox cmbInput8;
        private System.Windows.Forms.GroupBox grbInputs;
        private System.Windows.Forms.Panel pnlSources;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.GroupBox grbZones;
        private System.Windows.Forms.FlowLayoutPanel flpZones;
        private System.Windows.Forms.GroupBox grbSources;
        private System.Windows.Forms.FlowLayoutPanel flpSources;
        private System.Windows.Forms.FlowLayoutPanel flpInputs;
        private System.Windows.Forms.GroupBox grbBrandType;
        private System.Windows.Forms.Button btnSearch;
    }
}
