using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace be.cyladex.guitable.guilibrary
{
    public partial class UcDuplicateImage : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grbStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox grbFile;
        private System.Windows.Forms.PictureBox picFile;
        private System.Windows.Forms.GroupBox grbLibrary;
        private System.Windows.Forms.PictureBox picLibrary;     
        public UcDuplicateImage(String status,Image File,Image Lib)
        {
            InitializeComponent();
            this.picFile.Image = File;
            this.picLibrary.Image = Lib;
            if (Math.Max(File.Width, File.Height) > 64)
            {
                picFile.SizeMode = PictureBoxSizeMode.Zoom;
            }
            if (Math.Max(Lib.Width, Lib.Height) > 64)
            {
                picLibrary.SizeMode = PictureBoxSizeMode.Zoom;
            }
            grbStatus.Text = status;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcDuplicateImage));
            this.grbStatus = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grbFile = new System.Windows.Forms.GroupBox();
            this.picFile = new System.Windows.Forms.PictureBox();
            this.grbLibrary = new System.Windows.Forms.GroupBox();
            this.picLibrary = new System.Windows.Forms.PictureBox();
            this.grbStatus.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grbFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFile)).BeginInit();
            this.grbLibrary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLibrary)).BeginInit();
            this.SuspendLayout();
            // 
            // grbStatus
            // 
            resources.ApplyResources(this.grbStatus, "grbStatus");
            this.grbStatus.Controls.Add(this.tableLayoutPanel1);
            this.grbStatus.Name = "grbStatus";
            this.grbStatus.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.grbFile, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.grbLibrary, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // grbFile
            // 
            resources.ApplyResources(this.grbFile, "grbFile");
            this.grbFile.Controls.Add(this.picFile);
            this.grbFile.Name = "grbFile";
            this.grbFile.TabStop = false;
            // 
            // picFile
            // 
            resources.ApplyResources(this.picFile, "picFile");
            this.picFile.Name = "picFile";
            this.picFile.TabStop = false;
            // 
            // grbLibrary
            // 
            resources.ApplyResources(this.grbLibrary, "grbLibrary");
            this.grbLibrary.Controls.Add(this.picLibrary);
            this.grbLibrary.Name = "grbLibrary";
            this.grbLibrary.TabStop = false;
            // 
            // picLibrary
            // 
            resources.ApplyResources(this.picLibrary, "picLibrary");
            this.picLibrary.Name = "picLibrary";
            this.picLibrary.TabStop = false;
            // 
            // UcDuplicateImage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbStatus);
            this.Name = "UcDuplicateImage";
            this.grbStatus.ResumeLayout(false);
            this.grbStatus.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.grbFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFile)).EndInit();
            this.grbLibrary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLibrary)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
