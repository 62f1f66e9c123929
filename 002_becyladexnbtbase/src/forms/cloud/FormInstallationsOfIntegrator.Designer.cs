namespace be.cyladex.nbtbase.forms.cloud
{
    partial class FormInstallationsOfIntegrator
    {
        /// <summary>
        /// Required designer variable.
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

        private void InitializeComponent()
        {
            this.lblFilter = new System.Windows.Forms.Label();
            this.txbFilter = new System.Windows.Forms.TextBox();
            this.lsvInstallations = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colCentralUnits = new System.Windows.Forms.ColumnHeader();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new System.Drawing.Point(12, 15);
            this.lblFilter.Text = "Search";
            this.lblFilter.Name = "lblFilter";
            // 
            // txbFilter
            // 
            this.txbFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txbFilter.Location = new System.Drawing.Point(70, 12);
            this.txbFilter.Size = new System.Drawing.Size(398, 20);
            this.txbFilter.TabIndex = 0;
            this.txbFilter.Name = "txbFilter";
            this.txbFilter.TextChanged += new System.EventHandler(this.txbFilter_TextChanged);
            // 
            // lsvInstallations
            // 
            this.lsvInstallations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lsvInstallations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colName, this.colCentralUnits });
            this.lsvInstallations.FullRowSelect = true;
            this.lsvInstallations.HideSelection = false;
            this.lsvInstallations.Location = new System.Drawing.Point(12, 40);
            this.lsvInstallations.MultiSelect = false;
            this.lsvInstallations.Size = new System.Drawing.Size(456, 300);
            this.lsvInstallations.TabIndex = 1;
            this.lsvInstallations.UseCompatibleStateImageBehavior = false;
            this.lsvInstallations.View = System.Windows.Forms.View.Details;
            this.lsvInstallations.Name = "lsvInstallations";
            this.lsvInstallations.SelectedIndexChanged += new System.EventHandler(this.lsvInstallations_SelectedIndexChanged);
            this.lsvInstallations.DoubleClick += new System.EventHandler(this.lsvInstallations_DoubleClick);
            // 
            // colName
            // 
            this.colName.Text = "Installation";
            this.colName.Width = 340;
            this.colName.Name = "colName";
            // 
            // colCentralUnits
            // 
            this.colCentralUnits.Text = "Central units";
            this.colCentralUnits.Width = 100;
            this.colCentralUnits.Name = "colCentralUnits";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Location = new System.Drawing.Point(12, 350);
            this.lblStatus.Size = new System.Drawing.Size(290, 23);
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.Name = "lblStatus";
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpen.Enabled = false;
            this.btnOpen.Location = new System.Drawing.Point(312, 350);
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 2;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(393, 350);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormInstallationsOfIntegrator
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 385);
            this.Controls.Add(this.lblFilter);
            this.Controls.Add(this.txbFilter);
            this.Controls.Add(this.lsvInstallations);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOpen;
            this.CancelButton = this.btnCancel;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Locations";
            this.Name = "FormInstallationsOfIntegrator";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.TextBox txbFilter;
        private System.Windows.Forms.ListView lsvInstallations;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colCentralUnits;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnCancel;
    }
}
