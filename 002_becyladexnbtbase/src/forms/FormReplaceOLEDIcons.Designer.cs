namespace be.cyladex.nbtbase.forms
{
    partial class FormReplaceOLEDIcons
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
            this.lblText = new System.Windows.Forms.Label();
            this.dgvIcons = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLibrary = new System.Windows.Forms.DataGridViewImageColumn();
            this.colFile = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnKeepLibrary = new System.Windows.Forms.Button();
            this.btnKeepFile = new System.Windows.Forms.Button();
            this.btnKeepBoth = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIcons)).BeginInit();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(12, 9);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(456, 20);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "These OLED icons already exist in the library. Which ones do you want to keep?";
            // 
            // dgvIcons
            // 
            this.dgvIcons.AllowUserToAddRows = false;
            this.dgvIcons.AllowUserToDeleteRows = false;
            this.dgvIcons.AllowUserToResizeRows = false;
            this.dgvIcons.BackgroundColor = System.Drawing.Color.White;
            this.dgvIcons.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIcons.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colName, this.colLibrary, this.colFile });
            this.dgvIcons.Location = new System.Drawing.Point(12, 32);
            this.dgvIcons.Name = "dgvIcons";
            this.dgvIcons.ReadOnly = true;
            this.dgvIcons.RowHeadersVisible = false;
            this.dgvIcons.Size = new System.Drawing.Size(456, 200);
            this.dgvIcons.TabIndex = 1;
            // 
            // colName
            // 
            this.colName.HeaderText = "Icon";
            this.colName.Name = "colName";
            this.colName.Width = 200;
            // 
            // colLibrary
            // 
            this.colLibrary.HeaderText = "Library";
            this.colLibrary.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.colLibrary.Name = "colLibrary";
            this.colLibrary.Width = 120;
            // 
            // colFile
            // 
            this.colFile.HeaderText = "File";
            this.colFile.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.colFile.Name = "colFile";
            this.colFile.Width = 120;
            // 
            // btnKeepLibrary
            // 
            this.btnKeepLibrary.Location = new System.Drawing.Point(12, 242);
            this.btnKeepLibrary.Name = "btnKeepLibrary";
            this.btnKeepLibrary.Size = new System.Drawing.Size(145, 25);
            this.btnKeepLibrary.TabIndex = 2;
            this.btnKeepLibrary.Text = "Keep library icons";
            this.btnKeepLibrary.UseVisualStyleBackColor = true;
            this.btnKeepLibrary.Click += new System.EventHandler(this.btnKeepLibrary_Click);
            // 
            // btnKeepFile
            // 
            this.btnKeepFile.Location = new System.Drawing.Point(168, 242);
            this.btnKeepFile.Name = "btnKeepFile";
            this.btnKeepFile.Size = new System.Drawing.Size(145, 25);
            this.btnKeepFile.TabIndex = 3;
            this.btnKeepFile.Text = "Replace by file icons";
            this.btnKeepFile.UseVisualStyleBackColor = true;
            this.btnKeepFile.Click += new System.EventHandler(this.btnKeepFile_Click);
            // 
            // btnKeepBoth
            // 
            this.btnKeepBoth.Location = new System.Drawing.Point(323, 242);
            this.btnKeepBoth.Name = "btnKeepBoth";
            this.btnKeepBoth.Size = new System.Drawing.Size(145, 25);
            this.btnKeepBoth.TabIndex = 4;
            this.btnKeepBoth.Text = "Keep both";
            this.btnKeepBoth.UseVisualStyleBackColor = true;
            this.btnKeepBoth.Click += new System.EventHandler(this.btnKeepBoth_Click);
            // 
            // FormReplaceOLEDIcons
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnKeepLibrary;
            this.ClientSize = new System.Drawing.Size(480, 279);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.dgvIcons);
            this.Controls.Add(this.btnKeepLibrary);
            this.Controls.Add(this.btnKeepFile);
            this.Controls.Add(this.btnKeepBoth);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormReplaceOLEDIcons";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Duplicate OLED icons";
            ((System.ComponentModel.ISupportInitialize)(this.dgvIcons)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.DataGridView dgvIcons;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewImageColumn colLibrary;
        private System.Windows.Forms.DataGridViewImageColumn colFile;
        private System.Windows.Forms.Button btnKeepLibrary;
        private System.Windows.Forms.Button btnKeepFile;
        private System.Windows.Forms.Button btnKeepBoth;
    }
}
