namespace be.cyladex.nbtbase.forms
{
    partial class FormDuplicateSerialType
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
            this.lsvCompare = new System.Windows.Forms.ListView();
            this.colProperty = new System.Windows.Forms.ColumnHeader();
            this.colLibrary = new System.Windows.Forms.ColumnHeader();
            this.colFile = new System.Windows.Forms.ColumnHeader();
            this.btnKeepLibrary = new System.Windows.Forms.Button();
            this.btnKeepFile = new System.Windows.Forms.Button();
            this.btnKeepBoth = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(12, 9);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(456, 36);
            this.lblText.TabIndex = 0;
            // 
            // lsvCompare
            // 
            this.lsvCompare.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colProperty, this.colLibrary, this.colFile });
            this.lsvCompare.FullRowSelect = true;
            this.lsvCompare.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lsvCompare.Location = new System.Drawing.Point(12, 48);
            this.lsvCompare.Name = "lsvCompare";
            this.lsvCompare.Size = new System.Drawing.Size(456, 150);
            this.lsvCompare.TabIndex = 1;
            this.lsvCompare.UseCompatibleStateImageBehavior = false;
            this.lsvCompare.View = System.Windows.Forms.View.Details;
            // 
            // colProperty
            // 
            this.colProperty.Text = "";
            this.colProperty.Width = 110;
            // 
            // colLibrary
            // 
            this.colLibrary.Text = "Library";
            this.colLibrary.Width = 170;
            // 
            // colFile
            // 
            this.colFile.Text = "File";
            this.colFile.Width = 170;
            // 
            // btnKeepLibrary
            // 
            this.btnKeepLibrary.Location = new System.Drawing.Point(12, 208);
            this.btnKeepLibrary.Name = "btnKeepLibrary";
            this.btnKeepLibrary.Size = new System.Drawing.Size(145, 25);
            this.btnKeepLibrary.TabIndex = 2;
            this.btnKeepLibrary.Text = "Keep library version";
            this.btnKeepLibrary.UseVisualStyleBackColor = true;
            this.btnKeepLibrary.Click += new System.EventHandler(this.btnKeepLibrary_Click);
            // 
            // btnKeepFile
            // 
            this.btnKeepFile.Location = new System.Drawing.Point(168, 208);
            this.btnKeepFile.Name = "btnKeepFile";
            this.btnKeepFile.Size = new System.Drawing.Size(145, 25);
            this.btnKeepFile.TabIndex = 3;
            this.btnKeepFile.Text = "Keep file version";
            this.btnKeepFile.UseVisualStyleBackColor = true;
            this.btnKeepFile.Click += new System.EventHandler(this.btnKeepFile_Click);
            // 
            // btnKeepBoth
            // 
            this.btnKeepBoth.Location = new System.Drawing.Point(323, 208);
            this.btnKeepBoth.Name = "btnKeepBoth";
            this.btnKeepBoth.Size = new System.Drawing.Size(145, 25);
            this.btnKeepBoth.TabIndex = 4;
            this.btnKeepBoth.Text = "Keep both";
            this.btnKeepBoth.UseVisualStyleBackColor = true;
            this.btnKeepBoth.Click += new System.EventHandler(this.btnKeepBoth_Click);
            // 
            // FormDuplicateSerialType
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnKeepLibrary;
            this.ClientSize = new System.Drawing.Size(480, 245);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lsvCompare);
            this.Controls.Add(this.btnKeepLibrary);
            this.Controls.Add(this.btnKeepFile);
            this.Controls.Add(this.btnKeepBoth);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDuplicateSerialType";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Duplicate type";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.ListView lsvCompare;
        private System.Windows.Forms.ColumnHeader colProperty;
        private System.Windows.Forms.ColumnHeader colLibrary;
        private System.Windows.Forms.ColumnHeader colFile;
        private System.Windows.Forms.Button btnKeepLibrary;
        private System.Windows.Forms.Button btnKeepFile;
        private System.Windows.Forms.Button btnKeepBoth;
    }
}
