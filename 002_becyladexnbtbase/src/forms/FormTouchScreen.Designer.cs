namespace be.cyladex.nbtbase.forms
{
    partial class FormTouchScreen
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
            this.clbRooms = new System.Windows.Forms.CheckedListBox();
            this.cmbIcon = new System.Windows.Forms.ComboBox();
            this.dgvItems = new System.Windows.Forms.DataGridView();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVisible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colReadOnly = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPwdProtect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // clbRooms
            // 
            this.clbRooms.Location = new System.Drawing.Point(12, 12);
            this.clbRooms.Size = new System.Drawing.Size(200, 400);
            this.clbRooms.TabIndex = 0;
            this.clbRooms.Name = "clbRooms";
            this.clbRooms.SelectedIndexChanged += new System.EventHandler(this.clbRooms_SelectedIndexChanged);
            this.clbRooms.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbRooms_ItemCheck);
            // 
            // cmbIcon
            // 
            this.cmbIcon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIcon.Location = new System.Drawing.Point(224, 12);
            this.cmbIcon.Size = new System.Drawing.Size(200, 21);
            this.cmbIcon.TabIndex = 1;
            this.cmbIcon.Name = "cmbIcon";
            this.cmbIcon.SelectedIndexChanged += new System.EventHandler(this.cmbIcon_SelectedIndexChanged);
            // 
            // dgvItems
            // 
            this.dgvItems.AllowUserToAddRows = false;
            this.dgvItems.AllowUserToDeleteRows = false;
            this.dgvItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItemName,
            this.colVisible,
            this.colReadOnly,
            this.colPwdProtect});
            this.dgvItems.Location = new System.Drawing.Point(224, 42);
            this.dgvItems.RowHeadersVisible = false;
            this.dgvItems.Size = new System.Drawing.Size(450, 370);
            this.dgvItems.TabIndex = 2;
            this.dgvItems.Name = "dgvItems";
            // 
            // colItemName
            // 
            this.colItemName.DataPropertyName = "ItemName";
            this.colItemName.HeaderText = "Name";
            this.colItemName.ReadOnly = true;
            this.colItemName.Width = 220;
            this.colItemName.Name = "colItemName";
            // 
            // colVisible
            // 
            this.colVisible.DataPropertyName = "Visible";
            this.colVisible.HeaderText = "Visible";
            this.colVisible.Width = 70;
            this.colVisible.Name = "colVisible";
            // 
            // colReadOnly
            // 
            this.colReadOnly.DataPropertyName = "ReadOnly";
            this.colReadOnly.HeaderText = "Read only";
            this.colReadOnly.Width = 70;
            this.colReadOnly.Name = "colReadOnly";
            // 
            // colPwdProtect
            // 
            this.colPwdProtect.DataPropertyName = "PwdProtect";
            this.colPwdProtect.HeaderText = "Password";
            this.colPwdProtect.Width = 70;
            this.colPwdProtect.Name = "colPwdProtect";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.pnlButtons.Size = new System.Drawing.Size(686, 35);
            this.pnlButtons.TabIndex = 3;
            this.pnlButtons.Name = "pnlButtons";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FormTouchScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(686, 460);
            this.Controls.Add(this.clbRooms);
            this.Controls.Add(this.cmbIcon);
            this.Controls.Add(this.dgvItems);
            this.Controls.Add(this.pnlButtons);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "FormTouchScreen";
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckedListBox clbRooms;
        private System.Windows.Forms.ComboBox cmbIcon;
        private System.Windows.Forms.DataGridView dgvItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colVisible;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colReadOnly;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colPwdProtect;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
    }
}
