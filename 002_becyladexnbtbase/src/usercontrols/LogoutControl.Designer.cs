namespace be.cyladex.nbtbase.usercontrols
{
    partial class LogoutControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogoutControl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowMainContent = new System.Windows.Forms.FlowLayoutPanel();
            this.lblNameImage = new System.Windows.Forms.Label();
            this.pctUser = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lnkLogOut = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowMainContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctUser)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.flowMainContent, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // flowMainContent
            // 
            this.flowMainContent.Controls.Add(this.lblNameImage);
            this.flowMainContent.Controls.Add(this.pctUser);
            resources.ApplyResources(this.flowMainContent, "flowMainContent");
            this.flowMainContent.Name = "flowMainContent";
            // 
            // lblNameImage
            // 
            resources.ApplyResources(this.lblNameImage, "lblNameImage");
            this.lblNameImage.Name = "lblNameImage";
            // 
            // pctUser
            // 
            resources.ApplyResources(this.pctUser, "pctUser");
            this.pctUser.BackgroundImage = global::be.cyladex.prosoft.Properties.Resources.glyphicons_4_user;
            this.pctUser.Name = "pctUser";
            this.pctUser.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lnkLogOut);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // lnkLogOut
            // 
            resources.ApplyResources(this.lnkLogOut, "lnkLogOut");
            this.lnkLogOut.CausesValidation = false;
            this.lnkLogOut.Name = "lnkLogOut";
            this.lnkLogOut.TabStop = true;
            this.lnkLogOut.VisitedLinkColor = System.Drawing.Color.Blue;
            this.lnkLogOut.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLogOut_LinkClicked);
            // 
            // LogoutControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "LogoutControl";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowMainContent.ResumeLayout(false);
            this.flowMainContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctUser)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowMainContent;
        private System.Windows.Forms.Label lblNameImage;
        private System.Windows.Forms.PictureBox pctUser;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.LinkLabel lnkLogOut;
    }
}
