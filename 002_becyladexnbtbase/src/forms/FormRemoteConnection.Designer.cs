using System.Windows.Forms;
using System;

namespace be.cyladex.nbtbase.forms
{
    partial class FormRemoteConnection
    {
        private System.ComponentModel.IContainer components = null;

        private delegate void RefreshListItem();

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRemoteConnection));
            grbInstallation = new System.Windows.Forms.GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            pictureBox1 = new PictureBox();
            panel1 = new Panel();
            lblMessage = new Label();
            lstStatus = new ListBox();
            btnCancel = new Button();
            grbInstallation.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // grbInstallation
            // 
            grbInstallation.Controls.Add(tableLayoutPanel1);
            resources.ApplyResources(grbInstallation, "grbInstallation");
            grbInstallation.Name = "grbInstallation";
            grbInstallation.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(pictureBox1, 1, 1);
            tableLayoutPanel1.Controls.Add(panel1, 0, 2);
            tableLayoutPanel1.Controls.Add(btnCancel, 2, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = global::be.cyladex.prosoft.Properties.Resources.Loading_50x50;
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            tableLayoutPanel1.SetColumnSpan(panel1, 3);
            panel1.Controls.Add(lblMessage);
            panel1.Controls.Add(lstStatus);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // lblMessage
            // 
            resources.ApplyResources(lblMessage, "lblMessage");
            lblMessage.Name = "lblMessage";
            // 
            // lstStatus
            // 
            lstStatus.BackColor = System.Drawing.SystemColors.Control;
            lstStatus.BorderStyle = BorderStyle.None;
            lstStatus.CausesValidation = false;
            resources.ApplyResources(lstStatus, "lstStatus");
            lstStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            lstStatus.Name = "lstStatus";
            lstStatus.SelectionMode = System.Windows.Forms.SelectionMode.None;
            lstStatus.DrawItem += new System.Windows.Forms.DrawItemEventHandler(lstStatus_DrawItem);
            lstStatus.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(lstStatus_MeasureItem);
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // FormRemoteConnection
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(grbInstallation);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormRemoteConnection";
            ShowIcon = false;
            ShowInTaskbar = false;
            grbInstallation.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);

        }

        #endregion

        private GroupBox grbInstallation;
        private TableLayoutPanel tableLayoutPanel1;
        private PictureBox pictureBox1;
        private Panel panel1;
        private ListBox lstStatus;
        private Button btnCancel;
        private Label lblMessage;
    }
}
