namespace be.cyladex.nbtbase.forms
{
    partial class FormDrawImage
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
            this.lblName = new System.Windows.Forms.Label();
            this.txbName = new System.Windows.Forms.TextBox();
            this.chkOffImage = new System.Windows.Forms.CheckBox();
            this.pnlImages = new System.Windows.Forms.FlowLayoutPanel();
            this.pbOn = new System.Windows.Forms.PictureBox();
            this.pbOff = new System.Windows.Forms.PictureBox();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.pnlImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOff)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Size = new System.Drawing.Size(60, 20);
            this.lblName.Text = "Name";
            this.lblName.Name = "lblName";
            // 
            // txbName
            // 
            this.txbName.Location = new System.Drawing.Point(78, 12);
            this.txbName.Size = new System.Drawing.Size(200, 20);
            this.txbName.TabIndex = 0;
            this.txbName.Name = "txbName";
            // 
            // chkOffImage
            // 
            this.chkOffImage.AutoSize = true;
            this.chkOffImage.Location = new System.Drawing.Point(300, 14);
            this.chkOffImage.TabIndex = 1;
            this.chkOffImage.Text = "Off image";
            this.chkOffImage.UseVisualStyleBackColor = true;
            this.chkOffImage.Name = "chkOffImage";
            this.chkOffImage.CheckedChanged += new System.EventHandler(this.chkOffImage_CheckedChanged);
            // 
            // pnlImages
            // 
            this.pnlImages.AutoScroll = true;
            this.pnlImages.Controls.Add(this.pbOn);
            this.pnlImages.Controls.Add(this.pbOff);
            this.pnlImages.Location = new System.Drawing.Point(12, 45);
            this.pnlImages.Size = new System.Drawing.Size(470, 300);
            this.pnlImages.TabIndex = 2;
            this.pnlImages.Name = "pnlImages";
            // 
            // pbOn
            // 
            this.pbOn.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.pbOn.TabStop = false;
            this.pbOn.Name = "pbOn";
            this.pbOn.Paint += new System.Windows.Forms.PaintEventHandler(this.canvas_Paint);
            this.pbOn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.canvas_MouseDraw);
            this.pbOn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.canvas_MouseDraw);
            // 
            // pbOff
            // 
            this.pbOff.TabStop = false;
            this.pbOff.Name = "pbOff";
            this.pbOff.Paint += new System.Windows.Forms.PaintEventHandler(this.canvas_Paint);
            this.pbOff.MouseDown += new System.Windows.Forms.MouseEventHandler(this.canvas_MouseDraw);
            this.pbOff.MouseMove += new System.Windows.Forms.MouseEventHandler(this.canvas_MouseDraw);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.pnlButtons.Size = new System.Drawing.Size(494, 35);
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
            // FormDrawImage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 390);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txbName);
            this.Controls.Add(this.chkOffImage);
            this.Controls.Add(this.pnlImages);
            this.Controls.Add(this.pnlButtons);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "FormDrawImage";
            this.pnlImages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOff)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.CheckBox chkOffImage;
        private System.Windows.Forms.FlowLayoutPanel pnlImages;
        private System.Windows.Forms.PictureBox pbOn;
        private System.Windows.Forms.PictureBox pbOff;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
    }
}
