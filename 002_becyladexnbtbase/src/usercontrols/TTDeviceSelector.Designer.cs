namespace be.cyladex.nbtbase.usercontrols
{
    partial class TTDeviceSelector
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
            this.dtgDevices = new be.cyladex.nbtbase.userControls.MultiCheckDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDevices)).BeginInit();
            this.SuspendLayout();
            // 
            // dtgDevices
            // 
            this.dtgDevices.AllowUserToAddRows = false;
            this.dtgDevices.AllowUserToDeleteRows = false;
            this.dtgDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgDevices.ColumnHeadersVisible = false;
            this.dtgDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgDevices.Location = new System.Drawing.Point(0, 0);
            this.dtgDevices.Name = "dtgDevices";
            this.dtgDevices.RowHeadersVisible = false;
            this.dtgDevices.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dtgDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgDevices.Size = new System.Drawing.Size(150, 150);
            this.dtgDevices.TabIndex = 0;
            // 
            // TTDeviceSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dtgDevices);
            this.Name = "TTDeviceSelector";
            ((System.ComponentModel.ISupportInitialize)(this.dtgDevices)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private userControls.MultiCheckDataGridView dtgDevices;
    }
}
