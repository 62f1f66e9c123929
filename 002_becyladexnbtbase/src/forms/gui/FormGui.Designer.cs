namespace be.cyladex.nbtbase.forms.gui
{
    partial class FormGui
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
            this.lblGuiName = new System.Windows.Forms.Label();
            this.txbGuiName = new System.Windows.Forms.TextBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.nudWidth = new System.Windows.Forms.NumericUpDown();
            this.lblX = new System.Windows.Forms.Label();
            this.nudHeight = new System.Windows.Forms.NumericUpDown();
            this.connectionSetter1 = new be.cyladex.guitable.usercontrols.ConnectionSetter();
            this.grbGuiPages = new System.Windows.Forms.GroupBox();
            this.lsbPages = new System.Windows.Forms.ListBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.txbPageName = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbGuiPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGuiName
            // 
            this.lblGuiName.Location = new System.Drawing.Point(12, 15);
            this.lblGuiName.AutoSize = true;
            this.lblGuiName.Text = "Name";
            this.lblGuiName.Name = "lblGuiName";
            // 
            // txbGuiName
            // 
            this.txbGuiName.Location = new System.Drawing.Point(100, 12);
            this.txbGuiName.Size = new System.Drawing.Size(250, 20);
            this.txbGuiName.TabIndex = 0;
            this.txbGuiName.Name = "txbGuiName";
            // 
            // lblSize
            // 
            this.lblSize.Location = new System.Drawing.Point(12, 43);
            this.lblSize.AutoSize = true;
            this.lblSize.Text = "Resolution";
            this.lblSize.Name = "lblSize";
            // 
            // nudWidth
            // 
            this.nudWidth.Location = new System.Drawing.Point(100, 40);
            this.nudWidth.Size = new System.Drawing.Size(70, 20);
            this.nudWidth.Minimum = 100;
            this.nudWidth.Maximum = 4096;
            this.nudWidth.Value = 1024;
            this.nudWidth.TabIndex = 1;
            this.nudWidth.Name = "nudWidth";
            // 
            // lblX
            // 
            this.lblX.Location = new System.Drawing.Point(176, 43);
            this.lblX.AutoSize = true;
            this.lblX.Text = "x";
            this.lblX.Name = "lblX";
            // 
            // nudHeight
            // 
            this.nudHeight.Location = new System.Drawing.Point(192, 40);
            this.nudHeight.Size = new System.Drawing.Size(70, 20);
            this.nudHeight.Minimum = 100;
            this.nudHeight.Maximum = 4096;
            this.nudHeight.Value = 768;
            this.nudHeight.TabIndex = 2;
            this.nudHeight.Name = "nudHeight";
            // 
            // connectionSetter1
            // 
            this.connectionSetter1.Location = new System.Drawing.Point(12, 68);
            this.connectionSetter1.Size = new System.Drawing.Size(340, 109);
            this.connectionSetter1.TabIndex = 3;
            this.connectionSetter1.Name = "connectionSetter1";
            // 
            // grbGuiPages
            // 
            this.grbGuiPages.Controls.Add(this.lsbPages);
            this.grbGuiPages.Controls.Add(this.btnNew);
            this.grbGuiPages.Controls.Add(this.btnDelete);
            this.grbGuiPages.Controls.Add(this.btnUp);
            this.grbGuiPages.Controls.Add(this.btnDown);
            this.grbGuiPages.Controls.Add(this.txbPageName);
            this.grbGuiPages.Location = new System.Drawing.Point(12, 184);
            this.grbGuiPages.Size = new System.Drawing.Size(340, 200);
            this.grbGuiPages.TabIndex = 4;
            this.grbGuiPages.TabStop = false;
            this.grbGuiPages.Text = "Pages";
            this.grbGuiPages.Name = "grbGuiPages";
            // 
            // lsbPages
            // 
            this.lsbPages.Location = new System.Drawing.Point(10, 20);
            this.lsbPages.Size = new System.Drawing.Size(220, 134);
            this.lsbPages.TabIndex = 0;
            this.lsbPages.Name = "lsbPages";
            this.lsbPages.SelectedIndexChanged += new System.EventHandler(this.lsbPages_SelectedIndexChanged);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(240, 20);
            this.btnNew.Size = new System.Drawing.Size(90, 23);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Name = "btnNew";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(240, 49);
            this.btnDelete.Size = new System.Drawing.Size(90, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(240, 78);
            this.btnUp.Size = new System.Drawing.Size(90, 23);
            this.btnUp.TabIndex = 3;
            this.btnUp.Text = "Up";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Name = "btnUp";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(240, 107);
            this.btnDown.Size = new System.Drawing.Size(90, 23);
            this.btnDown.TabIndex = 4;
            this.btnDown.Text = "Down";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Name = "btnDown";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // txbPageName
            // 
            this.txbPageName.Location = new System.Drawing.Point(10, 165);
            this.txbPageName.Size = new System.Drawing.Size(220, 20);
            this.txbPageName.TabIndex = 5;
            this.txbPageName.Name = "txbPageName";
            this.txbPageName.Leave += new System.EventHandler(this.txbPageName_Leave);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(196, 394);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(277, 394);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormGui
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(364, 429);
            this.Controls.Add(this.lblGuiName);
            this.Controls.Add(this.txbGuiName);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.nudWidth);
            this.Controls.Add(this.lblX);
            this.Controls.Add(this.nudHeight);
            this.Controls.Add(this.connectionSetter1);
            this.Controls.Add(this.grbGuiPages);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGui";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GUI";
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            this.grbGuiPages.ResumeLayout(false);
            this.grbGuiPages.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblGuiName;
        private System.Windows.Forms.TextBox txbGuiName;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.NumericUpDown nudWidth;
        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.NumericUpDown nudHeight;
        private be.cyladex.guitable.usercontrols.ConnectionSetter connectionSetter1;
        private System.Windows.Forms.GroupBox grbGuiPages;
        private System.Windows.Forms.ListBox lsbPages;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.TextBox txbPageName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
